/*
 * Holds one image and its alignment and draws it inside a given rectangle. Setters store the value
 * and call DoRefresh, which is forwarded to Parent so the owner repaints. Paint places the image
 * with one switch for the horizontal position and one for the vertical, draws it at its own size
 * without scaling or clipping, and returns where it went.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// An image drawn in front of a part, such as a caption, at ImageAlign inside it.
    /// </summary>
    [Serializable(), TypeConverter(typeof(ForegroundImageStyleConverter))]
    public class ForegroundImageStyle : IRefreshable, IDefault
    {
        private Image PImage = null;
        private ContentAlignment PImageAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Set by the owner; while null, changes repaint nothing.
        /// </summary>
        internal IRefreshable Parent = null;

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
            // Mirrors the field initializers, so changing a default means changing both.
            get { return PImage == null && PImageAlign == ContentAlignment.MiddleCenter; }
        }

        [Description("Indicates the Image to be drawn."), DefaultValue(null)]
        public Image Image
        {
            get { return PImage; }
            set
            {
                PImage = value;
                DoRefresh();
            }
        }

        [Description("Indicates where the Image is aligned."), DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment ImageAlign
        {
            get { return PImageAlign; }
            set
            {
                PImageAlign = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// Draws the image aligned inside MyRectangle and returns the room it takes, or
        /// Rectangle.Empty without an image.
        /// </summary>
        public Rectangle Paint(Graphics g, Rectangle MyRectangle)
        {
            if (PImage == null)
                return Rectangle.Empty;
            int MyX = MyRectangle.X, MyY = MyRectangle.Y;
            // Left alignments match no case and keep the rectangle's X. Example: a 100 pixel wide
            // rectangle at X 10 and a 16 pixel image give 10 + 84 / 2 = 52 when centred and 110 -
            // 16 = 94 when right aligned.
            switch (PImageAlign)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    MyX += (MyRectangle.Width - PImage.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    MyX = MyRectangle.Right - PImage.Width;
                    break;
            }
            // Top alignments keep the rectangle's Y; an image taller than the rectangle gets a
            // negative offset, so when centred it overhangs both edges.
            switch (PImageAlign)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    // Integer division drops the odd pixel, so a 5 pixel gap leaves 2 above the
                    // image and 3 below.
                    MyY += (MyRectangle.Height - PImage.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    MyY = MyRectangle.Bottom - PImage.Height;
                    break;
            }
            Rectangle MyImageRectangle = new Rectangle(MyX, MyY, PImage.Width, PImage.Height);
            g.DrawImage(PImage, MyImageRectangle);
            return MyImageRectangle;
        }
    }
}
