/*
 * Holds the caption (tab) settings of DLDockContainerStyle and passes every change up a chain of
 * owners. The constructor makes this object the Parent of each nested style, and every setter does
 * so again for the object it stores. A change inside any child therefore calls DoRefresh here,
 * which hands it on to this object's own Parent. IsDefault and the ShouldSerialize methods test
 * the same values the field initialisers and constructor set, so the designer writes only the
 * parts that were changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The captions (tabs) of the dock items: the image and text drawn on each, the Office 2003
    /// scheme of every part left at its default background, the caption area behind them and the
    /// styles per state.
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerCaptionStyleConverter))]
    public class DLDockContainerCaptionStyle : IRefreshable, IDefault
    {
        private ForegroundImageStyle PImageStyle = new ForegroundImageStyle();
        /// <summary>
        /// ButtonBar is the default here, in IsDefault and in the DefaultValue attribute of
        /// Office2003Scheme; change all three together, or a fresh style stops counting as default.
        /// </summary>
        private Office2003Schemes POffice2003Scheme = Office2003Schemes.ButtonBar;
        private TextStyle PTextStyle = new TextStyle();
        private PaintStyle PBackgroundStyle = new PaintStyle();
        private DLDockContainerCaptionStateStyles PStateStyles = new DLDockContainerCaptionStateStyles();
        /// <summary>
        /// The owner to notify. It is null until an owner attaches this object, and until then
        /// DoRefresh does nothing.
        /// </summary>
        internal IRefreshable Parent;

        /// <summary>
        /// The caption text starts middle left on one line.
        /// </summary>
        public DLDockContainerCaptionStyle()
        {
            PImageStyle.Parent = this;
            // IsDefault and ShouldSerializeTextStyle test the text with
            // DLDockContainerStyle.IsDefaultTextStyle, which expects MiddleLeft and no wrap. If
            // these two values change, that test must change too, or a fresh caption style would
            // serialize its text.
            PTextStyle.TextAlign = ContentAlignment.MiddleLeft;
            PTextStyle.TextWrap = false;
            PTextStyle.Parent = this;
            PBackgroundStyle.Parent = this;
            PStateStyles.Parent = this;
        }

        /// <summary>
        /// Each level of the style tree forwards to its Parent in the same way, so an edit deep
        /// inside, such as a state's background, reaches the top.
        /// </summary>
        public void DoRefresh()
        {
            if (Parent != null)
            {
                Parent.DoRefresh();
            }
        }

        /// <summary>
        /// A partial repaint request is passed up with its rectangle unchanged, and is dropped when
        /// there is no Parent.
        /// </summary>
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
            // True only while all five parts keep their initial values; each ShouldSerialize
            // method below tests one of these parts on its own.
            get { return PImageStyle.IsDefault && POffice2003Scheme == Office2003Schemes.ButtonBar && DLDockContainerStyle.IsDefaultTextStyle(PTextStyle) && PBackgroundStyle.IsDefault && PStateStyles.IsDefault; }
        }

        [Description("Indicates the Image drawn on each caption.")]
        public ForegroundImageStyle ImageStyle
        {
            get { return PImageStyle; }
            set
            {
                // The value must not be null, since the next line dereferences it. Setting Parent
                // before DoRefresh routes later edits inside the new object to this one.
                PImageStyle = value;
                PImageStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeImageStyle()
        {
            return !PImageStyle.IsDefault;
        }

        [Description("Indicates the Office 2003 scheme of the parts whose background is default."), DefaultValue(Office2003Schemes.ButtonBar)]
        public Office2003Schemes Office2003Scheme
        {
            get { return POffice2003Scheme; }
            set
            {
                POffice2003Scheme = value;
                DoRefresh();
            }
        }

        [Description("Indicates the Style of the caption text.")]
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
            return !DLDockContainerStyle.IsDefaultTextStyle(PTextStyle);
        }

        [Description("Indicates the background of the area behind the captions.")]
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

        [Description("Indicates the Styles of a caption per state.")]
        public DLDockContainerCaptionStateStyles StateStyles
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
