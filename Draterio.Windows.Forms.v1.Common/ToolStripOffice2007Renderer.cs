using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Draws tool, menu and status strips in the Office 2007 look: the colour table gives the
    /// colours of everything the professional renderer draws, and this class draws the strips'
    /// background, the rounded item highlights and the strips' text in CurrentColorTheme. Classic
    /// draws glassy gradients, Modern flat fills.
    /// </summary>
    public class ToolStripOffice2007Renderer : ToolStripProfessionalRenderer
    {
        private Office2007Colors PCurrentColorTheme = new Office2007BlueColors();
        private ToolStripRendererStyle PRendererStyle = ToolStripRendererStyle.Classic;

        public ToolStripOffice2007Renderer(ProfessionalColorTable colorTable) : base(colorTable)
        {
        }

        public Office2007Colors CurrentColorTheme
        {
            get { return PCurrentColorTheme; }
            set { PCurrentColorTheme = value; }
        }

        public ToolStripRendererStyle RendererStyle
        {
            get { return PRendererStyle; }
            set { PRendererStyle = value; }
        }

        /// <summary>
        /// Drop downs keep the professional background. Other strips are filled with the theme's
        /// strip gradient: Classic lighter at the top, the middle colour halfway and darker at the
        /// bottom (left to right on a vertical strip); Modern in the middle colour alone.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Rectangle MyBounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
            if (e.ToolStrip is ToolStripDropDown || MyBounds.Width <= 0 || MyBounds.Height <= 0)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            if (PRendererStyle == ToolStripRendererStyle.Modern)
            {
                using (SolidBrush MyBrush = new SolidBrush(PCurrentColorTheme.ToolStripGradientMiddle))
                {
                    e.Graphics.FillRectangle(MyBrush, MyBounds);
                }
            }
            else
            {
                using (LinearGradientBrush MyBrush = new LinearGradientBrush(MyBounds, PCurrentColorTheme.ToolStripGradientBegin,
                    PCurrentColorTheme.ToolStripGradientEnd, e.ToolStrip.Orientation == Orientation.Horizontal ? 90f : 0f))
                {
                    ColorBlend MyBlend = new ColorBlend(3);
                    MyBlend.Colors = new Color[] { PCurrentColorTheme.ToolStripGradientBegin, PCurrentColorTheme.ToolStripGradientMiddle, PCurrentColorTheme.ToolStripGradientEnd };
                    MyBlend.Positions = new float[] { 0f, 0.5f, 1f };
                    MyBrush.InterpolationColors = MyBlend;
                    e.Graphics.FillRectangle(MyBrush, MyBounds);
                }
            }
        }

        /// <summary>
        /// An enabled button that is pressed (or checked and under the mouse) gets the pressed
        /// highlight, one under the mouse the hover highlight, a checked one the checked highlight.
        /// </summary>
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton MyButton = e.Item as ToolStripButton;
            bool IsChecked = MyButton != null && MyButton.Checked;
            Rectangle MyBounds = new Rectangle(Point.Empty, e.Item.Size);
            if (!e.Item.Enabled)
                base.OnRenderButtonBackground(e);
            else if (e.Item.Pressed || (IsChecked && e.Item.Selected))
                DrawItemHighlight(e.Graphics, MyBounds, PCurrentColorTheme.ButtonPressedGradientBegin, PCurrentColorTheme.ButtonPressedGradientEnd, PCurrentColorTheme.ButtonPressedBorder);
            else if (e.Item.Selected)
                DrawItemHighlight(e.Graphics, MyBounds, PCurrentColorTheme.ButtonHoverGradientBegin, PCurrentColorTheme.ButtonHoverGradientEnd, PCurrentColorTheme.ButtonHoverBorder);
            else if (IsChecked)
                DrawItemHighlight(e.Graphics, MyBounds, PCurrentColorTheme.ButtonCheckedGradientBegin, PCurrentColorTheme.ButtonCheckedGradientEnd, PCurrentColorTheme.ButtonHoverBorder);
            else
                base.OnRenderButtonBackground(e);
        }

        /// <summary>
        /// A selected menu item gets the hover highlight, inset on a drop down. A top level item
        /// whose drop down is open keeps the professional look, which joins it to the drop down.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Enabled || !e.Item.Selected || (e.Item.Pressed && !e.Item.IsOnDropDown))
            {
                base.OnRenderMenuItemBackground(e);
                return;
            }
            Rectangle MyBounds = e.Item.IsOnDropDown ? new Rectangle(2, 0, e.Item.Width - 3, e.Item.Height) : new Rectangle(Point.Empty, e.Item.Size);
            DrawItemHighlight(e.Graphics, MyBounds, PCurrentColorTheme.ButtonHoverGradientBegin, PCurrentColorTheme.ButtonHoverGradientEnd, PCurrentColorTheme.ButtonHoverBorder);
        }

        /// <summary>
        /// The text of enabled items on the strips themselves (not on drop downs, and not while
        /// highlighted or checked) is drawn in the theme's strip text colour.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStripButton MyButton = e.Item as ToolStripButton;
            if (!(e.ToolStrip is ToolStripDropDown) && e.Item.Enabled && !e.Item.Selected && !e.Item.Pressed && (MyButton == null || !MyButton.Checked))
                e.TextColor = PCurrentColorTheme.ToolStripTextColor;
            base.OnRenderItemText(e);
        }

        /// <summary>
        /// Classic draws the highlight as glass from begin to end, Modern flat in the end colour.
        /// </summary>
        private void DrawItemHighlight(Graphics g, Rectangle rect, Color begin, Color end, Color border)
        {
            bool IsClassic = PRendererStyle == ToolStripRendererStyle.Classic;
            Office2007Painter.DrawHighlight(g, rect, IsClassic ? begin : end, end, border, IsClassic);
        }
    }
}
