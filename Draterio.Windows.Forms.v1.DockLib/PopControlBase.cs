using System.Drawing;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The base control of the docking hints: its background image framed in BorderColor, and
    /// FilterColor, which a hint uses for the outline of its hovered part instead of its own
    /// colour when set.
    /// </summary>
    internal class PopControlBase : Control
    {
        private Color PBorderColor = Color.Empty;
        private Color PFilterColor = Color.Empty;

        public PopControlBase()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Color BorderColor
        {
            get { return PBorderColor; }
            set
            {
                PBorderColor = value;
                Invalidate();
            }
        }

        public Color FilterColor
        {
            get { return PFilterColor; }
            set
            {
                PFilterColor = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (PBorderColor != Color.Empty)
            {
                using (Pen MyPen = new Pen(PBorderColor))
                    e.Graphics.DrawRectangle(MyPen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
