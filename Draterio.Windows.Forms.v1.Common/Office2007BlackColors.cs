/*
 * Gives every scheme-specific colour of Office2007Colors a value for the black scheme: dark greys
 * for the background, caption, frame and strips, with white caption and strip text. The base
 * constructor runs first and sets the hover, pressed and checked highlights and the drop down
 * background, which stay unchanged here. A colour table or painter that is given this object reads
 * these values when it draws.
 */
using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 black scheme: dark greys, white caption and strip text.
    /// </summary>
    public class Office2007BlackColors : Office2007Colors
    {
        public Office2007BlackColors()
        {
            // Modern tables fill panels with Word2007BackgroundColor (83) alone; Classic tables
            // fade from the line colour (126) at the top down to it.
            Word2007BackgroundColor = Color.FromArgb(83, 83, 83);
            Word2007BackgroundLineColor = Color.FromArgb(126, 126, 126);
            CaptionActiveGradientUpBegin = Color.FromArgb(102, 102, 102);
            CaptionActiveGradientUpEnd = Color.FromArgb(80, 80, 80);
            // The lower caption band ends at 71, the same value as FormActiveBorderIn, so the
            // bottom of an active caption matches the side frame.
            CaptionActiveGradientDownBegin = Color.FromArgb(58, 58, 58);
            CaptionActiveGradientDownEnd = Color.FromArgb(71, 71, 71);
            CaptionDeActiveGradientUpBegin = Color.FromArgb(120, 120, 120);
            CaptionDeActiveGradientUpEnd = Color.FromArgb(106, 106, 106);
            CaptionDeActiveGradientDownBegin = Color.FromArgb(92, 92, 92);
            CaptionDeActiveGradientDownEnd = Color.FromArgb(98, 98, 98);
            FormActiveBorderIn = Color.FromArgb(71, 71, 71);
            FormActiveBorderOut = Color.FromArgb(30, 30, 30);
            FormDeActiveBorderIn = Color.FromArgb(98, 98, 98);
            FormDeActiveBorderOut = Color.FromArgb(64, 64, 64);
            // The caption is dark, so the active title is white and the inactive one a light grey.
            FormCaptionActiveFontColor = Color.White;
            FormCaptionDeActiveFontColor = Color.FromArgb(180, 180, 180);
            // Classic strips fade from 112 through 83 to 60. Modern tables use only the Middle
            // value, 83, for every stop.
            ToolStripGradientBegin = Color.FromArgb(112, 112, 112);
            ToolStripGradientMiddle = Color.FromArgb(83, 83, 83);
            ToolStripGradientEnd = Color.FromArgb(60, 60, 60);
            ToolStripBorder = Color.FromArgb(45, 45, 45);
            ToolStripTextColor = Color.White;
            // The image margin stays light (239 to 220) beside the near-white drop down background
            // that the base class sets, unlike the dark strips.
            ImageMarginGradientBegin = Color.FromArgb(239, 239, 239);
            ImageMarginGradientEnd = Color.FromArgb(220, 220, 220);
            MenuBorder = Color.FromArgb(83, 83, 83);
            SeparatorDark = Color.FromArgb(45, 45, 45);
            SeparatorLight = Color.FromArgb(128, 128, 128);
            // GripDark and GripLight, like both separator colours, go unchanged to the colour
            // table's grip and separator properties.
            GripDark = Color.FromArgb(40, 40, 40);
            GripLight = Color.FromArgb(140, 140, 140);
        }
    }
}
