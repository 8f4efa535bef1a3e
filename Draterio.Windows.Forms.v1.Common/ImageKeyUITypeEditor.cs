using System.ComponentModel;
using System.Drawing.Design;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Property grid editor of ImageSource.ImageKey: it paints the image of that key in the
    /// ImageSource's ImageList beside the value and beside each entry of the list of keys that
    /// ImageKeyConverter offers, so the user picks the image by sight.
    /// </summary>
    public class ImageKeyUITypeEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Nothing is painted when the edited object is not one ImageSource, it has no ImageList,
        /// or the list has no image of that key.
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            ImageSource MySource = e.Context == null ? null : e.Context.Instance as ImageSource;
            string MyKey = e.Value as string;
            if (MySource != null && MySource.ImageList != null && MySource.ImageList.Images.ContainsKey(MyKey))
                e.Graphics.DrawImage(MySource.ImageList.Images[MyKey], e.Bounds);
        }
    }
}
