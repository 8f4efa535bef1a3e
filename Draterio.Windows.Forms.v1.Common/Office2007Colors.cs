using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The colours of one Office 2007 scheme: the form's frame and background, read by
    /// KFormManagerNativeWindow, and the strips' colours, read by the colour tables, the renderer
    /// and Office2007Painter. Each scheme sets them in its constructor. The item highlights
    /// (hover, pressed, checked) and the drop down background are the same orange and white in
    /// every scheme, so they are set here.
    /// </summary>
    public abstract class Office2007Colors
    {
        protected Office2007Colors()
        {
            ButtonHoverGradientBegin = Color.FromArgb(255, 245, 204);
            ButtonHoverGradientEnd = Color.FromArgb(255, 219, 117);
            ButtonHoverBorder = Color.FromArgb(194, 169, 120);
            ButtonPressedGradientBegin = Color.FromArgb(252, 151, 61);
            ButtonPressedGradientEnd = Color.FromArgb(255, 184, 94);
            ButtonPressedBorder = Color.FromArgb(142, 129, 101);
            ButtonCheckedGradientBegin = Color.FromArgb(255, 227, 149);
            ButtonCheckedGradientEnd = Color.FromArgb(255, 207, 107);
            ToolStripDropDownBackground = Color.FromArgb(250, 250, 250);
        }

        // The form's client background: the Word 2007 fill and the lighter colour of its band
        // (Modern), or the two ends of the gradient (Classic).
        public Color Word2007BackgroundColor { get; protected set; }
        public Color Word2007BackgroundLineColor { get; protected set; }

        // The caption is split in an upper and a lower band, each a vertical gradient.
        public Color CaptionActiveGradientUpBegin { get; protected set; }
        public Color CaptionActiveGradientUpEnd { get; protected set; }
        public Color CaptionActiveGradientDownBegin { get; protected set; }
        public Color CaptionActiveGradientDownEnd { get; protected set; }
        public Color CaptionDeActiveGradientUpBegin { get; protected set; }
        public Color CaptionDeActiveGradientUpEnd { get; protected set; }
        public Color CaptionDeActiveGradientDownBegin { get; protected set; }
        public Color CaptionDeActiveGradientDownEnd { get; protected set; }

        // In fills the side and bottom frame, Out is the outline of the window.
        public Color FormActiveBorderIn { get; protected set; }
        public Color FormActiveBorderOut { get; protected set; }
        public Color FormDeActiveBorderIn { get; protected set; }
        public Color FormDeActiveBorderOut { get; protected set; }
        public Color FormCaptionActiveFontColor { get; protected set; }
        public Color FormCaptionDeActiveFontColor { get; protected set; }

        // The strips: background gradient (Begin at the top), border, text, grip, separators and
        // the drop downs' image margin and border.
        public Color ToolStripGradientBegin { get; protected set; }
        public Color ToolStripGradientMiddle { get; protected set; }
        public Color ToolStripGradientEnd { get; protected set; }
        public Color ToolStripBorder { get; protected set; }
        public Color ToolStripTextColor { get; protected set; }
        public Color ToolStripDropDownBackground { get; protected set; }
        public Color ImageMarginGradientBegin { get; protected set; }
        public Color ImageMarginGradientEnd { get; protected set; }
        public Color MenuBorder { get; protected set; }
        public Color SeparatorDark { get; protected set; }
        public Color SeparatorLight { get; protected set; }
        public Color GripDark { get; protected set; }
        public Color GripLight { get; protected set; }

        // Item highlights.
        public Color ButtonHoverGradientBegin { get; protected set; }
        public Color ButtonHoverGradientEnd { get; protected set; }
        public Color ButtonHoverBorder { get; protected set; }
        public Color ButtonPressedGradientBegin { get; protected set; }
        public Color ButtonPressedGradientEnd { get; protected set; }
        public Color ButtonPressedBorder { get; protected set; }
        public Color ButtonCheckedGradientBegin { get; protected set; }
        public Color ButtonCheckedGradientEnd { get; protected set; }
    }
}
