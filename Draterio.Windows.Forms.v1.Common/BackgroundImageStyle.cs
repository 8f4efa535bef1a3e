/*
 * Holds the settings of one background image and draws it through Paint. Each setter stores its
 * value and then calls DoRefresh, which passes the request on to Parent so the owner that embeds
 * this style repaints; with no Parent a change is only stored. Paint places the image, skips it
 * outside the clip, mirrors a copy when ImageEffect asks, and draws it at Alpha opacity inside the
 * area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// An image drawn over a background, ImageIndent pixels in from the top left corner (the top
    /// right one for right-to-left), with Alpha percent opacity and mirrored by ImageEffect.
    /// </summary>
    [Serializable(), TypeConverter(typeof(BackgroundImageStyleConverter))]
    public class BackgroundImageStyle : IRefreshable, IDefault
    {
        private Image PImage = null;
        private int PAlpha = 100;
        private ImageEffect PImageEffect = ImageEffect.None;
        private Point PImageIndent = Point.Empty;
        /// <summary>
        /// Set by the owning object; while null, DoRefresh calls go nowhere.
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
            // Each test matches a field initializer above, so a changed default must be changed in
            // both places.
            get { return PImage == null && PAlpha == 100 && PImageEffect == ImageEffect.None && PImageIndent == Point.Empty; }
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

        /// <summary>
        /// Values outside 0..100 are clamped.
        /// </summary>
        [Description("Indicates the opacity of the Image in percent."), DefaultValue(100)]
        public int Alpha
        {
            get { return PAlpha; }
            set
            {
                PAlpha = Math.Max(0, Math.Min(100, value));
                DoRefresh();
            }
        }

        [Description("Indicates how the Image is mirrored."), DefaultValue(ImageEffect.None)]
        public ImageEffect ImageEffect
        {
            get { return PImageEffect; }
            set
            {
                PImageEffect = value;
                DoRefresh();
            }
        }

        [Description("Indicates the distance of the Image from the corner of the area.")]
        public Point ImageIndent
        {
            get { return PImageIndent; }
            set
            {
                PImageIndent = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// A Point cannot be a DefaultValue attribute argument, so this method tells the designer
        /// when ImageIndent is worth writing out.
        /// </summary>
        public bool ShouldSerializeImageIndent()
        {
            return PImageIndent != Point.Empty;
        }

        /// <summary>
        /// Draws the image inside MyRectangle. Nothing is drawn without an image or when the image
        /// lies outside MyClipRectangle.
        /// </summary>
        public void Paint(Graphics g, Rectangle MyRectangle, RightToLeft MyRightToLeft, Rectangle MyClipRectangle)
        {
            if (PImage == null)
                return;
            // Example: a 200 pixel wide area at X 0, a 32 pixel image and an indent of 5 give X 5
            // left to right and 200 - 5 - 32 = 163 right to left, so the indent is measured from
            // the corner the reading direction starts at.
            int MyX = MyRightToLeft == RightToLeft.Yes ? MyRectangle.Right - PImageIndent.X - PImage.Width : MyRectangle.X + PImageIndent.X;
            Rectangle MyImageRectangle = new Rectangle(MyX, MyRectangle.Y + PImageIndent.Y, PImage.Width, PImage.Height);
            // Testing before any copy or draw skips all the work for an image wholly outside the
            // region being repainted.
            if (!MyImageRectangle.IntersectsWith(MyClipRectangle))
                return;

            // RotateFlip changes the image it is called on, so each mirroring case works on a
            // clone and PImage itself stays unmirrored.
            Image MyImage = PImage;
            switch (PImageEffect)
            {
                case ImageEffect.X:
                    MyImage = (Image)PImage.Clone();
                    MyImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    break;
                case ImageEffect.Y:
                    MyImage = (Image)PImage.Clone();
                    MyImage.RotateFlip(RotateFlipType.RotateNoneFlipY);
                    break;
                case ImageEffect.Xy:
                    MyImage = (Image)PImage.Clone();
                    MyImage.RotateFlip(RotateFlipType.RotateNoneFlipXY);
                    break;
            }

            ColorMatrix MyColorMatrix = new ColorMatrix();
            // Matrix33 scales each pixel's alpha; Alpha 50 gives 0.5, so the image is drawn at
            // half its own opacity.
            MyColorMatrix.Matrix33 = PAlpha / 100F;
            using (ImageAttributes MyImageAttributes = new ImageAttributes())
            {
                MyImageAttributes.SetColorMatrix(MyColorMatrix);
                // The caller's clip is put back afterwards, and intersecting with MyRectangle
                // keeps a large image or indent from spilling past the area.
                Region MyOldClip = g.Clip;
                g.SetClip(MyRectangle, System.Drawing.Drawing2D.CombineMode.Intersect);
                g.DrawImage(MyImage, MyImageRectangle, 0, 0, MyImage.Width, MyImage.Height, GraphicsUnit.Pixel, MyImageAttributes);
                g.Clip = MyOldClip;
            }
            // Only a clone made above is disposed; PImage stays owned by this style.
            if (MyImage != PImage)
                MyImage.Dispose();
        }
    }
}
