/*
 * Holds the header bar settings of DLDockContainerStyle: the button styles, text, background and
 * per-state styles. Like the caption style, it makes itself the Parent of every child in the
 * constructor and in each setter, so a change anywhere below calls DoRefresh and travels up.
 * GetHeaderHeight takes the header height from this TextStyle's font. DrawHeader paints this
 * BackgroundStyle when the header is not focused, using the Office 2003 look when the background
 * is default or the header is flashing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The header bar of a dock container: its buttons, its text, its background and the style of
    /// the header of the container that holds the focus.
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerHeaderStyleConverter))]
    public class DLDockContainerHeaderStyle : IRefreshable, IDefault
    {
        private DLDockContainerHeaderButtonStyle PButtonStyle = new DLDockContainerHeaderButtonStyle();
        private TextStyle PTextStyle = new TextStyle();
        private PaintStyle PBackgroundStyle = new PaintStyle();
        private DLDockContainerHeaderStateStyles PStateStyles = new DLDockContainerHeaderStateStyles();
        /// <summary>
        /// The owning DLDockContainerStyle once attached. While it is null, changes below stop
        /// here.
        /// </summary>
        internal IRefreshable Parent;

        /// <summary>
        /// The header text starts middle left on one line.
        /// </summary>
        public DLDockContainerHeaderStyle()
        {
            PButtonStyle.Parent = this;
            // DLDockContainerStyle.IsDefaultTextStyle expects MiddleLeft and no wrap. If these
            // values change without changing that test, a fresh header would count as non-default
            // and serialize its text style.
            PTextStyle.TextAlign = ContentAlignment.MiddleLeft;
            PTextStyle.TextWrap = false;
            PTextStyle.Parent = this;
            PBackgroundStyle.Parent = this;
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
            // True only while all four parts keep their defaults, each judged the same way as its
            // ShouldSerialize method.
            get { return PButtonStyle.IsDefault && DLDockContainerStyle.IsDefaultTextStyle(PTextStyle) && PBackgroundStyle.IsDefault && PStateStyles.IsDefault; }
        }

        [Description("Indicates the Style of the header buttons.")]
        public DLDockContainerHeaderButtonStyle ButtonStyle
        {
            get { return PButtonStyle; }
            set
            {
                // The value must not be null, since the next line dereferences it. Setting Parent
                // before DoRefresh lets later edits to the buttons reach this header style.
                PButtonStyle = value;
                PButtonStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeButtonStyle()
        {
            return !PButtonStyle.IsDefault;
        }

        [Description("Indicates the Style of the header text.")]
        public TextStyle TextStyle
        {
            get { return PTextStyle; }
            set
            {
                PTextStyle = value;
                PTextStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeTextStyle()
        {
            // This uses the shared test, which matches the alignment and wrapping set in the
            // constructor, together with the default font, ControlText colour and default indent.
            return !DLDockContainerStyle.IsDefaultTextStyle(PTextStyle);
        }

        /// <summary>
        /// While default, the header is drawn in the Office 2003 look of the caption's scheme.
        /// </summary>
        [Description("Indicates the background of the header.")]
        public PaintStyle BackgroundStyle
        {
            get { return PBackgroundStyle; }
            set
            {
                PBackgroundStyle = value;
                PBackgroundStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBackgroundStyle()
        {
            return !PBackgroundStyle.IsDefault;
        }

        [Description("Indicates the Styles of the header per state.")]
        public DLDockContainerHeaderStateStyles StateStyles
        {
            get { return PStateStyles; }
            set
            {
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
