using System;
using System.ComponentModel;
using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// How a KRichToolTip draws an item: the background fill and image inside the border, the
    /// border, and a TextStyle for each of the header, middle and footer texts.
    /// </summary>
    [Serializable(), TypeConverter(typeof(KRichToolTipStyleConverter))]
    public class KRichToolTipStyle : IRefreshable, IDefault
    {
        private PaintStyle PBackgroundStyle = new PaintStyle();
        private BackgroundImageStyle PBackgroundImageStyle = new BackgroundImageStyle();
        private BorderStyle PBorderStyle = new BorderStyle();
        private TextStyle PHeaderTextStyle = new TextStyle();
        private TextStyle PMiddleTextStyle = new TextStyle();
        private TextStyle PFooterTextStyle = new TextStyle();
        internal IRefreshable Parent = null;

        /// <summary>
        /// Every sub-style is linked to this style, so a change in any of them reaches this style's
        /// Parent and repaints the shown tip.
        /// </summary>
        public KRichToolTipStyle()
        {
            PBackgroundStyle.Parent = this;
            PBackgroundImageStyle.Parent = this;
            PBorderStyle.Parent = this;
            PHeaderTextStyle.Parent = this;
            PMiddleTextStyle.Parent = this;
            PFooterTextStyle.Parent = this;
        }

        public void DoRefresh()
        {
            if (Parent != null)
                Parent.DoRefresh();
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (Parent != null)
                Parent.DoRefresh(RefreshRactangle);
        }

        [Browsable(false)]
        public bool IsDefault
        {
            get
            {
                // This is true only when every sub-style is default. KRichToolTip uses it to
                // decide whether ToolTipStyle is saved.
                return PBackgroundStyle.IsDefault && PBackgroundImageStyle.IsDefault && PBorderStyle.IsDefault &&
                    PHeaderTextStyle.IsDefault && PMiddleTextStyle.IsDefault && PFooterTextStyle.IsDefault;
            }
        }

        [Description("Indicates the fill of the tool tip's background.")]
        public PaintStyle BackgroundStyle
        {
            get { return PBackgroundStyle; }
            set
            {
                // The value must not be null, because it is given this style as its Parent. Its
                // later changes then repaint through this style.
                PBackgroundStyle = value;
                PBackgroundStyle.Parent = this;
                DoRefresh();
            }
        }

        /// <summary>
        /// Following the designer's ShouldSerialize convention, each sub-style is saved only when
        /// it differs from its defaults.
        /// </summary>
        public bool ShouldSerializeBackgroundStyle()
        {
            return !PBackgroundStyle.IsDefault;
        }

        [Description("Indicates the image drawn over the tool tip's background.")]
        public BackgroundImageStyle BackgroundImageStyle
        {
            get { return PBackgroundImageStyle; }
            set
            {
                PBackgroundImageStyle = value;
                PBackgroundImageStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBackgroundImageStyle()
        {
            return !PBackgroundImageStyle.IsDefault;
        }

        [Description("Indicates the border of the tool tip.")]
        public BorderStyle BorderStyle
        {
            get { return PBorderStyle; }
            set
            {
                PBorderStyle = value;
                PBorderStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBorderStyle()
        {
            return !PBorderStyle.IsDefault;
        }

        [Description("Indicates how the header text is drawn.")]
        public TextStyle HeaderTextStyle
        {
            get { return PHeaderTextStyle; }
            set
            {
                PHeaderTextStyle = value;
                PHeaderTextStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeHeaderTextStyle()
        {
            return !PHeaderTextStyle.IsDefault;
        }

        [Description("Indicates how the middle text is drawn.")]
        public TextStyle MiddleTextStyle
        {
            get { return PMiddleTextStyle; }
            set
            {
                PMiddleTextStyle = value;
                PMiddleTextStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeMiddleTextStyle()
        {
            return !PMiddleTextStyle.IsDefault;
        }

        [Description("Indicates how the footer text is drawn.")]
        public TextStyle FooterTextStyle
        {
            get { return PFooterTextStyle; }
            set
            {
                PFooterTextStyle = value;
                PFooterTextStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeFooterTextStyle()
        {
            return !PFooterTextStyle.IsDefault;
        }
    }
}
