/*
 * Describes where a control takes an image from: a direct Image, or an ImageList entry picked by
 * index or by key. GetImage resolves in that order: the direct image first, then an in-range
 * index, then a key the list contains, and null when none applies. HasImage makes the same tests
 * without fetching the image. Every setter passes a refresh to Parent so the owner repaints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Draterio.Windows.Forms.v1.Common
{
    [Serializable(), TypeConverterAttribute(typeof(ImageSourceConverter))]
    public class ImageSource : IRefreshable, IDefault
    {
        private Image PImage = null;
        private ImageList PImageList = null;
        private int PImageIndex = -1;
        private string PImageKey = string.Empty;
        /// <summary>
        /// Owner told of each property change; while it is null, changes are stored but no repaint
        /// is requested.
        /// </summary>
        internal IRefreshable Parent = null;

        public ImageSource()
        {
        }

        public ImageSource(Image image)
        {
            PImage = image;
        }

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
            // Default means nothing chosen: no image, no list, index -1 and an empty key.
            get { return Image == null && ImageList == null && ImageIndex == -1 && ImageKey == string.Empty; }
        }

        [Description("Indicates the Image to be used to draw.")]
        [DefaultValue(null)]
        public Image Image
        {
            get { return PImage; }
            set
            {
                PImage = value;
                DoRefresh();
            }
        }

        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Description("Indicates the ImageList to be used to pick the Image.")]
        [DefaultValue(null)]
        public System.Windows.Forms.ImageList ImageList
        {
            get { return PImageList; }
            set
            {
                PImageList = value;
                DoRefresh();
            }
        }

        [DefaultValue(-1)]
        [Description("Indicates the Index of the Image to be picked up from the ImageList.")]
        [Editor(typeof(ImageIndexUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
        TypeConverterAttribute(typeof(System.Windows.Forms.ImageIndexConverter))]
        public int ImageIndex
        {
            get { return PImageIndex; }
            set
            {
                PImageIndex = value;
                DoRefresh();
            }
        }

        [DefaultValue("")]
        [Description("Indicates the Key of the Image to be picked up from the ImageList.")]
        [Editor(typeof(ImageKeyUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
        TypeConverterAttribute(typeof(System.Windows.Forms.ImageKeyConverter))]
        public string ImageKey
        {
            get { return PImageKey; }
            set
            {
                PImageKey = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// Example: with an ImageList of 3 images, index 5 and key "a" present in the list, the
        /// index is out of range so the "a" entry is returned; with index 1 the index entry is
        /// returned instead of the key.
        /// </summary>
        internal Image GetImage()
        {
            if (PImage != null)
                return PImage;
            else if (PImageList != null)
            {
                if (PImageIndex > -1 && PImageList.Images.Count > PImageIndex)
                    return PImageList.Images[PImageIndex];
                else if (PImageList.Images.ContainsKey(PImageKey))
                {
                    return PImageList.Images[PImageKey];
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the same tests as GetImage, so it is true exactly when GetImage would return an
        /// image.
        /// </summary>
        internal bool HasImage
        {
            get
            {
                if (PImage != null)
                    return true;
                else if (PImageList != null)
                {
                    if (PImageIndex > -1 && PImageList.Images.Count > PImageIndex)
                        return true;
                    else if (PImageList.Images.ContainsKey(PImageKey))
                        return true;
                }
                return false;
            }
        }
    }
}
