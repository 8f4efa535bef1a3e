using System.Drawing;
using System.Drawing.Drawing2D;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Draws the Office 2007 parts that are not plain fills: the Word 2007 client background and
    /// the rounded, glassy highlights of caption buttons and strip items, in the colours of Colors.
    /// </summary>
    public class Office2007Painter
    {
        private Office2007Colors PColors = new Office2007BlueColors();

        public Office2007Painter()
        {
        }

        public Office2007Colors Colors
        {
            get { return PColors; }
            set { PColors = value; }
        }

        /// <summary>
        /// The Modern schemes' client background: Word2007BackgroundColor, with a band over the
        /// top quarter that fades down from the lighter Word2007BackgroundLineColor, as behind the
        /// page in Word 2007.
        /// </summary>
        public void DrawWord2007Background(Graphics g, Rectangle rect)
        {
            using (SolidBrush MyBrush = new SolidBrush(PColors.Word2007BackgroundColor))
            {
                g.FillRectangle(MyBrush, rect);
            }
            Rectangle MyBand = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 4);
            if (MyBand.Width > 0 && MyBand.Height > 0)
            {
                // The brush starts one pixel above the band, so the band's first row is not
                // painted in the wrapped end colour.
                using (LinearGradientBrush MyBandBrush = new LinearGradientBrush(new Rectangle(MyBand.X, MyBand.Y - 1, MyBand.Width, MyBand.Height + 1),
                    PColors.Word2007BackgroundLineColor, PColors.Word2007BackgroundColor, 90f))
                {
                    g.FillRectangle(MyBandBrush, MyBand);
                }
            }
        }

        /// <summary>
        /// The background of a caption button under the mouse (Hover) or held down (Pressed); Normal
        /// draws nothing. Blue and silver use the scheme's orange highlights, black a dark grey glass.
        /// </summary>
        public void DrawCaptionButton(Graphics g, Rectangle rect, CaptionButtonState state, bool black)
        {
            if (state == CaptionButtonState.Normal)
                return;
            if (black)
            {
                if (state == CaptionButtonState.Hover)
                    DrawHighlight(g, rect, Color.FromArgb(136, 136, 136), Color.FromArgb(72, 72, 72), Color.FromArgb(30, 30, 30), true);
                else
                    DrawHighlight(g, rect, Color.FromArgb(40, 40, 40), Color.FromArgb(86, 86, 86), Color.FromArgb(20, 20, 20), true);
            }
            else
            {
                if (state == CaptionButtonState.Hover)
                    DrawHighlight(g, rect, PColors.ButtonHoverGradientBegin, PColors.ButtonHoverGradientEnd, PColors.ButtonHoverBorder, true);
                else
                    DrawHighlight(g, rect, PColors.ButtonPressedGradientBegin, PColors.ButtonPressedGradientEnd, PColors.ButtonPressedBorder, true);
            }
        }

        /// <summary>
        /// Fills rect, rounded by 3 pixels, with a vertical gradient from begin to end and outlines
        /// it in border. Glossy keeps the upper half near begin and turns sharply to end at the
        /// middle, the Office 2007 glass; otherwise the gradient is even.
        /// </summary>
        internal static void DrawHighlight(Graphics g, Rectangle rect, Color begin, Color end, Color border, bool glossy)
        {
            Rectangle MyRectangle = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            if (MyRectangle.Width <= 0 || MyRectangle.Height <= 0)
                return;
            SmoothingMode MyOldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath MyPath = GetRoundedPath(MyRectangle, 3))
            using (LinearGradientBrush MyBrush = new LinearGradientBrush(new Rectangle(rect.X, rect.Y - 1, rect.Width, rect.Height + 1), begin, end, 90f))
            using (Pen MyPen = new Pen(border))
            {
                if (glossy)
                {
                    Blend MyBlend = new Blend(4);
                    MyBlend.Factors = new float[] { 0f, 0.3f, 0.8f, 1f };
                    MyBlend.Positions = new float[] { 0f, 0.5f, 0.5f, 1f };
                    MyBrush.Blend = MyBlend;
                }
                g.FillPath(MyBrush, MyPath);
                g.DrawPath(MyPen, MyPath);
            }
            g.SmoothingMode = MyOldMode;
        }

        /// <summary>
        /// A rectangle with its four corners rounded by radius. The caller disposes the path.
        /// </summary>
        internal static GraphicsPath GetRoundedPath(Rectangle rect, int radius)
        {
            int MyDiameter = radius * 2;
            GraphicsPath MyPath = new GraphicsPath();
            MyPath.AddArc(rect.X, rect.Y, MyDiameter, MyDiameter, 180, 90);
            MyPath.AddArc(rect.Right - MyDiameter, rect.Y, MyDiameter, MyDiameter, 270, 90);
            MyPath.AddArc(rect.Right - MyDiameter, rect.Bottom - MyDiameter, MyDiameter, MyDiameter, 0, 90);
            MyPath.AddArc(rect.X, rect.Bottom - MyDiameter, MyDiameter, MyDiameter, 90, 90);
            MyPath.CloseFigure();
            return MyPath;
        }
    }
}
