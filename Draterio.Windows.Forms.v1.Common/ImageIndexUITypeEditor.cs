using System.ComponentModel;
using System.Drawing.Design;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Property grid editor of ImageSource.ImageIndex: it paints the image at that index of the
    /// ImageSource's ImageList beside the value and beside each entry of the list of indexes that
    /// ImageIndexConverter offers, so the user picks the image by sight.
    /// </summary>
    public class ImageIndexUITypeEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Nothing is painted when the edited object is not one ImageSource, it has no ImageList,
        /// or the index is outside the list.
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            ImageSource MySource = e.Context == null ? null : e.Context.Instance as ImageSource;
            if (MySource != null && MySource.ImageList != null && e.Value is int)
            {
                int MyIndex = (int)e.Value;
                if (MyIndex > -1 && MyIndex < MySource.ImageList.Images.Count)
                    e.Graphics.DrawImage(MySource.ImageList.Images[MyIndex], e.Bounds);
            }
        }
    }
}
