/*
 * Gives every scheme-specific colour of Office2007Colors a value for the silver scheme: pale
 * blue-greys for fills, a darker grey frame outline, and dark grey caption and strip text. The
 * base constructor runs first and sets the shared orange highlights and the drop down background.
 * A colour table and Office2007Painter read these values each time they draw.
 */
using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 silver scheme: light greys with a touch of blue, dark grey text.
    /// </summary>
    public class Office2007SilverColors : Office2007Colors
    {
        public Office2007SilverColors()
        {
            // Modern tables fill panels with this colour (208,212,221) alone. Classic tables fade
            // from the line colour (238,240,244) at the top down to it.
            Word2007BackgroundColor = Color.FromArgb(208, 212, 221);
            Word2007BackgroundLineColor = Color.FromArgb(238, 240, 244);
            CaptionActiveGradientUpBegin = Color.FromArgb(247, 248, 250);
            CaptionActiveGradientUpEnd = Color.FromArgb(235, 237, 241);
            CaptionActiveGradientDownBegin = Color.FromArgb(221, 225, 231);
            // The lower active caption band ends at the client fill (208,212,221), and
            // FormActiveBorderIn below has the same value, so caption, side frame and background
            // share one colour where they meet.
            CaptionActiveGradientDownEnd = Color.FromArgb(208, 212, 221);
            CaptionDeActiveGradientUpBegin = Color.FromArgb(250, 250, 251);
            CaptionDeActiveGradientUpEnd = Color.FromArgb(242, 243, 245);
            CaptionDeActiveGradientDownBegin = Color.FromArgb(234, 236, 239);
            CaptionDeActiveGradientDownEnd = Color.FromArgb(227, 229, 234);
            FormActiveBorderIn = Color.FromArgb(208, 212, 221);
            // The outer outline (116,124,137) is much darker than the inner frame so the window
            // edge is visible.
            FormActiveBorderOut = Color.FromArgb(116, 124, 137);
            FormDeActiveBorderIn = Color.FromArgb(227, 229, 234);
            FormDeActiveBorderOut = Color.FromArgb(160, 166, 176);
            // The same dark grey is used for the active title and for strip text
            // (ToolStripTextColor).
            FormCaptionActiveFontColor = Color.FromArgb(53, 62, 76);
            FormCaptionDeActiveFontColor = Color.FromArgb(138, 144, 154);
            // Classic strips fade 243 to 228 to 200 in the red channel. A Modern table uses the
            // Middle value (228,230,235) for all stops.
            ToolStripGradientBegin = Color.FromArgb(243, 244, 246);
            ToolStripGradientMiddle = Color.FromArgb(228, 230, 235);
            ToolStripGradientEnd = Color.FromArgb(200, 204, 213);
            ToolStripBorder = Color.FromArgb(165, 172, 181);
            ToolStripTextColor = Color.FromArgb(53, 62, 76);
            // The image margin fades from 239,240,243 to 222,225,231 in Classic. Modern uses the
            // Begin colour for its middle and end stops as well.
            ImageMarginGradientBegin = Color.FromArgb(239, 240, 243);
            ImageMarginGradientEnd = Color.FromArgb(222, 225, 231);
            MenuBorder = Color.FromArgb(134, 141, 152);
            SeparatorDark = Color.FromArgb(173, 179, 189);
            // White is the light half of the separator and grip pairs, set beside the darker grey.
            SeparatorLight = Color.White;
            GripDark = Color.FromArgb(125, 132, 143);
            GripLight = Color.White;
        }
    }
}
