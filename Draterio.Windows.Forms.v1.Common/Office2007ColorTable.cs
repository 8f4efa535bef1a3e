/*
 * Maps one Office2007Colors object onto the colour properties of ProfessionalColorTable, which the
 * tool strip renderer reads when it draws. Each subclass only chooses the scheme object and the
 * mode in its constructor. In Modern mode Pick replaces each gradient Begin, and some Middle
 * stops, with the End or Middle colour, so gradients collapse to one colour. In Classic mode the
 * scheme's Begin to End gradients stay. Colours are read from the scheme object on each property
 * get rather than stored here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The strips' colours taken from one Office 2007 scheme. Classic tables give gradients from
    /// the scheme's Begin to its End colours; Modern tables give one colour for both ends, so
    /// strips and highlights look flatter.
    /// </summary>
    public abstract class Office2007ColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Every override below dereferences this reference, so the colors passed to the
        /// constructor must not be null.
        /// </summary>
        private readonly Office2007Colors MyColors;
        private readonly bool IsModern;

        /// <summary>
        /// modern is fixed for the table's lifetime, since IsModern is readonly. Switching look
        /// means creating the other subclass.
        /// </summary>
        protected Office2007ColorTable(Office2007Colors colors, bool modern)
        {
            MyColors = colors;
            IsModern = modern;
        }

        /// <summary>
        /// The Classic colour, or the Modern one in a Modern table.
        /// </summary>
        private Color Pick(Color classic, Color modern)
        {
            return IsModern ? modern : classic;
        }

        /// <summary>
        /// Blue example: Classic returns 227,239,255, the scheme's Begin. Modern returns Middle,
        /// 214,232,255, the same as Middle and End, so the strip is drawn in one colour.
        /// </summary>
        public override Color ToolStripGradientBegin => Pick(MyColors.ToolStripGradientBegin, MyColors.ToolStripGradientMiddle);
        public override Color ToolStripGradientMiddle => MyColors.ToolStripGradientMiddle;
        public override Color ToolStripGradientEnd => Pick(MyColors.ToolStripGradientEnd, MyColors.ToolStripGradientMiddle);
        /// <summary>
        /// The menu strip has only two stops. Its End is always the scheme's Middle, so even a
        /// Classic menu strip fades only from Begin to Middle.
        /// </summary>
        public override Color MenuStripGradientBegin => Pick(MyColors.ToolStripGradientBegin, MyColors.ToolStripGradientMiddle);
        public override Color MenuStripGradientEnd => MyColors.ToolStripGradientMiddle;
        public override Color StatusStripGradientBegin => Pick(MyColors.ToolStripGradientBegin, MyColors.ToolStripGradientMiddle);
        public override Color StatusStripGradientEnd => Pick(MyColors.ToolStripGradientEnd, MyColors.ToolStripGradientMiddle);
        /// <summary>
        /// The tool strip panels and content panels take the client background colours: a Classic
        /// fade from the lighter line colour, or the flat Modern fill.
        /// </summary>
        public override Color ToolStripPanelGradientBegin => Pick(MyColors.Word2007BackgroundLineColor, MyColors.Word2007BackgroundColor);
        public override Color ToolStripPanelGradientEnd => MyColors.Word2007BackgroundColor;
        public override Color ToolStripContentPanelGradientBegin => Pick(MyColors.Word2007BackgroundLineColor, MyColors.Word2007BackgroundColor);
        public override Color ToolStripContentPanelGradientEnd => MyColors.Word2007BackgroundColor;
        public override Color ToolStripBorder => MyColors.ToolStripBorder;
        public override Color ToolStripDropDownBackground => MyColors.ToolStripDropDownBackground;
        public override Color MenuBorder => MyColors.MenuBorder;
        public override Color MenuItemBorder => MyColors.ButtonHoverBorder;
        /// <summary>
        /// MenuItemSelected is a single colour. Classic gives the pale hover Begin and Modern the
        /// deeper hover End, which matches MenuItemSelectedGradientEnd.
        /// </summary>
        public override Color MenuItemSelected => Pick(MyColors.ButtonHoverGradientBegin, MyColors.ButtonHoverGradientEnd);
        public override Color MenuItemSelectedGradientBegin => Pick(MyColors.ButtonHoverGradientBegin, MyColors.ButtonHoverGradientEnd);
        public override Color MenuItemSelectedGradientEnd => MyColors.ButtonHoverGradientEnd;
        /// <summary>
        /// A pressed menu item uses the image margin colours, the same three stops as
        /// ImageMarginGradient below.
        /// </summary>
        public override Color MenuItemPressedGradientBegin => MyColors.ImageMarginGradientBegin;
        public override Color MenuItemPressedGradientMiddle => Pick(MyColors.ImageMarginGradientEnd, MyColors.ImageMarginGradientBegin);
        public override Color MenuItemPressedGradientEnd => Pick(MyColors.ImageMarginGradientEnd, MyColors.ImageMarginGradientBegin);
        public override Color ButtonSelectedGradientBegin => Pick(MyColors.ButtonHoverGradientBegin, MyColors.ButtonHoverGradientEnd);
        public override Color ButtonSelectedGradientMiddle => MyColors.ButtonHoverGradientEnd;
        public override Color ButtonSelectedGradientEnd => MyColors.ButtonHoverGradientEnd;
        /// <summary>
        /// The Highlight and HighlightBorder properties ignore the mode. They always take the Begin
        /// colour and the state's border.
        /// </summary>
        public override Color ButtonSelectedHighlight => MyColors.ButtonHoverGradientBegin;
        public override Color ButtonSelectedBorder => MyColors.ButtonHoverBorder;
        public override Color ButtonSelectedHighlightBorder => MyColors.ButtonHoverBorder;
        public override Color ButtonPressedGradientBegin => Pick(MyColors.ButtonPressedGradientBegin, MyColors.ButtonPressedGradientEnd);
        public override Color ButtonPressedGradientMiddle => MyColors.ButtonPressedGradientEnd;
        public override Color ButtonPressedGradientEnd => MyColors.ButtonPressedGradientEnd;
        public override Color ButtonPressedHighlight => MyColors.ButtonPressedGradientEnd;
        public override Color ButtonPressedBorder => MyColors.ButtonPressedBorder;
        public override Color ButtonPressedHighlightBorder => MyColors.ButtonPressedBorder;
        public override Color ButtonCheckedGradientBegin => Pick(MyColors.ButtonCheckedGradientBegin, MyColors.ButtonCheckedGradientEnd);
        public override Color ButtonCheckedGradientMiddle => MyColors.ButtonCheckedGradientEnd;
        public override Color ButtonCheckedGradientEnd => MyColors.ButtonCheckedGradientEnd;
        public override Color ButtonCheckedHighlight => MyColors.ButtonCheckedGradientBegin;
        public override Color ButtonCheckedHighlightBorder => MyColors.ButtonHoverBorder;
        /// <summary>
        /// The check mark backgrounds take the End colour of the checked, hover or pressed state,
        /// so they equal the solid Modern fills.
        /// </summary>
        public override Color CheckBackground => MyColors.ButtonCheckedGradientEnd;
        public override Color CheckSelectedBackground => MyColors.ButtonHoverGradientEnd;
        public override Color CheckPressedBackground => MyColors.ButtonPressedGradientEnd;
        public override Color ImageMarginGradientBegin => MyColors.ImageMarginGradientBegin;
        public override Color ImageMarginGradientMiddle => Pick(MyColors.ImageMarginGradientEnd, MyColors.ImageMarginGradientBegin);
        public override Color ImageMarginGradientEnd => Pick(MyColors.ImageMarginGradientEnd, MyColors.ImageMarginGradientBegin);
        /// <summary>
        /// Classic overflow buttons run from the strip's Middle through its End to ToolStripBorder.
        /// Modern gives ToolStripBorder to all three stops.
        /// </summary>
        public override Color OverflowButtonGradientBegin => Pick(MyColors.ToolStripGradientMiddle, MyColors.ToolStripBorder);
        public override Color OverflowButtonGradientMiddle => Pick(MyColors.ToolStripGradientEnd, MyColors.ToolStripBorder);
        public override Color OverflowButtonGradientEnd => MyColors.ToolStripBorder;
        /// <summary>
        /// Separator and grip colours pass straight through in both modes.
        /// </summary>
        public override Color SeparatorDark => MyColors.SeparatorDark;
        public override Color SeparatorLight => MyColors.SeparatorLight;
        public override Color GripDark => MyColors.GripDark;
        public override Color GripLight => MyColors.GripLight;
    }
}
