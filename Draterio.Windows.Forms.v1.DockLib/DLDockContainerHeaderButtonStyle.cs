/*
 * Groups the header button settings: three tool tips and the hover and pressed looks. Only the
 * state styles get this object as their Parent, in the constructor and in their setter. The tool
 * tip setters just store the item and call DoRefresh, which forwards to the header style above.
 * IsDefault is true only while all four parts report default, and each ShouldSerialize method
 * tests one part, so the designer writes only the changed ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The header buttons: the tool tips of the close button and of the pin button (pinned and
    /// not), and the looks of a hovered or pressed button.
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerHeaderButtonStyleConverter))]
    public class DLDockContainerHeaderButtonStyle : IRefreshable, IDefault
    {
        private KRichToolTipItem PCloseButtonToolTip = new KRichToolTipItem();
        private KRichToolTipItem PPinButtonToolTip = new KRichToolTipItem();
        private KRichToolTipItem PPinnedButtonToolTip = new KRichToolTipItem();
        private DLDockContainerHeaderButtonStateStyles PStateStyles = new DLDockContainerHeaderButtonStateStyles();
        /// <summary>
        /// The header style that owns this object. It is null until attached, and until then
        /// DoRefresh forwards nothing.
        /// </summary>
        internal IRefreshable Parent;

        public DLDockContainerHeaderButtonStyle()
        {
            PStateStyles.Parent = this;
        }

        public void DoRefresh()
        {
            if (Parent != null)
            {
                Parent.DoRefresh();
            }
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (Parent != null)
            {
                Parent.DoRefresh(RefreshRactangle);
            }
        }

        [Browsable(false)]
        public bool IsDefault
        {
            // This is the conjunction of the four tests that ShouldSerializeCloseButtonToolTip,
            // ShouldSerializePinButtonToolTip, ShouldSerializePinnedButtonToolTip and
            // ShouldSerializeStateStyles negate.
            get { return PCloseButtonToolTip.IsDefault && PPinButtonToolTip.IsDefault && PPinnedButtonToolTip.IsDefault && PStateStyles.IsDefault; }
        }

        [Description("Indicates the tool tip of the close button.")]
        public KRichToolTipItem CloseButtonToolTip
        {
            get { return PCloseButtonToolTip; }
            set
            {
                // No Parent is set on the tool tip item, unlike the style children. Replacing the
                // whole item repaints through the parent chain.
                PCloseButtonToolTip = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializeCloseButtonToolTip()
        {
            return !PCloseButtonToolTip.IsDefault;
        }

        [Description("Indicates the tool tip of the pin button while not pinned.")]
        public KRichToolTipItem PinButtonToolTip
        {
            get { return PPinButtonToolTip; }
            set
            {
                PPinButtonToolTip = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializePinButtonToolTip()
        {
            return !PPinButtonToolTip.IsDefault;
        }

        [Description("Indicates the tool tip of the pin button while pinned.")]
        public KRichToolTipItem PinnedButtonToolTip
        {
            get { return PPinnedButtonToolTip; }
            set
            {
                PPinnedButtonToolTip = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializePinnedButtonToolTip()
        {
            return !PPinnedButtonToolTip.IsDefault;
        }

        [Description("Indicates the Styles of a hovered or pressed button.")]
        public DLDockContainerHeaderButtonStateStyles StateStyles
        {
            get { return PStateStyles; }
            set
            {
                // The value must not be null, since the next line dereferences it. Reattaching
                // Parent makes hover and pressed edits in the new object refresh through this one.
                PStateStyles = value;
                PStateStyles.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeStateStyles()
        {
            return !PStateStyles.IsDefault;
        }
    }
}
