/*
 * Gives every scheme-specific colour of Office2007Colors a value for the blue scheme: light blue
 * fills, a darker blue frame outline, and dark blue caption and strip text. The base constructor
 * runs first and sets the shared orange highlights and the drop down background, so only the
 * scheme's own colours are assigned here. A colour table reads them through Pick or reads them
 * directly.
 */
using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 blue scheme: light blues, dark blue text and outline.
    /// </summary>
    public class Office2007BlueColors : Office2007Colors
    {
        public Office2007BlueColors()
        {
            // In a Classic table, panels fade from the line colour (227,239,255) at the top down
            // to this fill (191,219,255). In a Modern table the fill is used alone.
            Word2007BackgroundColor = Color.FromArgb(191, 219, 255);
            Word2007BackgroundLineColor = Color.FromArgb(227, 239, 255);
            CaptionActiveGradientUpBegin = Color.FromArgb(227, 235, 246);
            CaptionActiveGradientUpEnd = Color.FromArgb(218, 231, 245);
            CaptionActiveGradientDownBegin = Color.FromArgb(203, 222, 246);
            // The lower active caption band ends at the client fill (191,219,255), and
            // FormActiveBorderIn below has the same value, so caption, frame and background meet
            // without a seam.
            CaptionActiveGradientDownEnd = Color.FromArgb(191, 219, 255);
            CaptionDeActiveGradientUpBegin = Color.FromArgb(235, 240, 248);
            CaptionDeActiveGradientUpEnd = Color.FromArgb(230, 237, 247);
            CaptionDeActiveGradientDownBegin = Color.FromArgb(222, 232, 245);
            CaptionDeActiveGradientDownEnd = Color.FromArgb(215, 227, 243);
            FormActiveBorderIn = Color.FromArgb(191, 219, 255);
            // Out is the window's outer outline, clearly darker than In so the window edge shows
            // against the desktop.
            FormActiveBorderOut = Color.FromArgb(59, 90, 130);
            FormDeActiveBorderIn = Color.FromArgb(215, 227, 243);
            FormDeActiveBorderOut = Color.FromArgb(128, 152, 184);
            FormCaptionActiveFontColor = Color.FromArgb(62, 106, 170);
            FormCaptionDeActiveFontColor = Color.FromArgb(128, 152, 184);
            // Classic strips run 227,239,255 to 214,232,255 to 173,209,255. A Modern table gives
            // 214,232,255 to all three stops, so the strip is flat.
            ToolStripGradientBegin = Color.FromArgb(227, 239, 255);
            ToolStripGradientMiddle = Color.FromArgb(214, 232, 255);
            ToolStripGradientEnd = Color.FromArgb(173, 209, 255);
            ToolStripBorder = Color.FromArgb(111, 157, 217);
            ToolStripTextColor = Color.FromArgb(21, 66, 139);
            ImageMarginGradientBegin = Color.FromArgb(233, 238, 247);
            ImageMarginGradientEnd = Color.FromArgb(214, 226, 243);
            MenuBorder = Color.FromArgb(101, 147, 207);
            SeparatorDark = Color.FromArgb(154, 198, 255);
            // White is the light half of the separator and grip pairs. The dark half gives the
            // line, and the white beside it lifts it off the blue strip.
            SeparatorLight = Color.White;
            GripDark = Color.FromArgb(111, 157, 217);
            GripLight = Color.White;
        }
    }
}
