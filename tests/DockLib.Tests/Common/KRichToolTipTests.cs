/*
 * Tests how KRichToolTipControl draws and sizes itself, and how KRichToolTip's style passes
 * through a KStyleManager. Render draws a control into a bitmap of its own size, and HasPixel
 * searches a band of rows for a pixel that passes a colour test. The drawing test sets distinct
 * colours for the border, the background and the three texts, then checks that each text colour
 * appears in its own third of the height.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Draterio.Windows.Forms.v1.Common;
using Xunit;

namespace DockLib.Tests
{
    public class KRichToolTipTests
    {
        private static Bitmap Render(KRichToolTipControl MyControl)
        {
            // The returned bitmap belongs to the caller, which disposes it.
            Bitmap MyBitmap = new Bitmap(MyControl.Width, MyControl.Height);
            MyControl.DrawToBitmap(MyBitmap, new Rectangle(Point.Empty, MyControl.Size));
            return MyBitmap;
        }

        /// <summary>
        /// Scans rows MyTop up to, but not including, MyBottom, and columns 4 through Width - 5, so
        /// the border and the margin next to it are skipped; it returns at the first match.
        /// </summary>
        private static bool HasPixel(Bitmap MyBitmap, int MyTop, int MyBottom, Func<Color, bool> MyTest)
        {
            for (int y = MyTop; y < MyBottom; y++)
                for (int x = 4; x < MyBitmap.Width - 4; x++)
                    if (MyTest(MyBitmap.GetPixel(x, y)))
                        return true;
            return false;
        }

        [Fact]
        public void DrawsBorderBackgroundAndTheThreeTextsTopToBottom()
        {
            KRichToolTipStyle MyStyle = new KRichToolTipStyle();
            MyStyle.BackgroundStyle.StartColor = MyStyle.BackgroundStyle.EndColor = Color.White;
            MyStyle.BorderStyle.SolidColor = Color.Red;
            MyStyle.HeaderTextStyle.ForeColor = Color.Blue;
            MyStyle.MiddleTextStyle.ForeColor = Color.Black;
            MyStyle.FooterTextStyle.ForeColor = Color.Green;
            KRichToolTipItem MyItem = new KRichToolTipItem { HeaderText = "Header", MiddleText = "Middle", FooterText = "Footer" };
            using (KRichToolTipControl MyControl = new KRichToolTipControl(MyItem, MyStyle))
            using (Bitmap MyBitmap = Render(MyControl))
            {
                // The height less a 4-pixel margin at the top and bottom, split into thirds; for a
                // height of 68 the band is 20, giving header rows 4 to 23, middle rows 24 to 43
                // and footer rows 44 to 63.
                int MyBand = (MyBitmap.Height - 8) / 3;
                // The middle of the top edge and of the right edge must be the exact border
                // colour, while (2, middle) just inside the border is the white background.
                Assert.Equal(Color.Red.ToArgb(), MyBitmap.GetPixel(MyBitmap.Width / 2, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), MyBitmap.GetPixel(MyBitmap.Width - 1, MyBitmap.Height / 2).ToArgb());
                Assert.Equal(Color.White.ToArgb(), MyBitmap.GetPixel(2, MyBitmap.Height / 2).ToArgb());
                // Blue must exceed the larger of red and green by more than 60, which still
                // matches anti-aliased edges of the blue header text.
                Assert.True(HasPixel(MyBitmap, 4, 4 + MyBand, c => c.B - Math.Max(c.R, c.G) > 60));
                // The middle text is matched as a dark grey: brightness below 0.5, with the
                // channels within 20 of each other.
                Assert.True(HasPixel(MyBitmap, 4 + MyBand, 4 + MyBand * 2, c => c.GetBrightness() < 0.5 && Math.Abs(c.R - c.G) < 20 && Math.Abs(c.G - c.B) < 20));
                Assert.True(HasPixel(MyBitmap, 4 + MyBand * 2, MyBitmap.Height - 4, c => c.G - Math.Max(c.R, c.B) > 40));
                // No green in the header band shows that the footer text is drawn below the
                // header, not over it.
                Assert.False(HasPixel(MyBitmap, 4, 4 + MyBand, c => c.G - Math.Max(c.R, c.B) > 40));
            }
        }

        [Fact]
        public void GrowsWithItsTextAndWrapsAt300Pixels()
        {
            // Builds a control with the default style only to read its size, then disposes it.
            Func<KRichToolTipItem, Size> MySize = MyItem =>
            {
                using (KRichToolTipControl MyControl = new KRichToolTipControl(MyItem, new KRichToolTipStyle()))
                    return MyControl.Size;
            };
            Size MyShort = MySize(new KRichToolTipItem { MiddleText = "Pin" });
            Assert.True(MySize(new KRichToolTipItem { MiddleText = "Pin the container" }).Width > MyShort.Width);
            Assert.True(MySize(new KRichToolTipItem { HeaderText = "Pin", MiddleText = "Pin", FooterText = "Pin" }).Height > MyShort.Height);
            // Sixty copies of "wrapping" are far wider than one line can be, so the width must
            // stay within 300 and the height must grow to more than three one-line heights.
            Size MyWrapped = MySize(new KRichToolTipItem { MiddleText = string.Join(" ", Enumerable.Repeat("wrapping", 60)) });
            Assert.True(MyWrapped.Width <= 300 && MyWrapped.Height > MyShort.Height * 3);
        }

        [Fact]
        public void StyleDocumentRestylesThroughTheStyleManager()
        {
            LicenceDialog.CloseWhenShown();
            using (KStyleManager MyManager = new KStyleManager())
            using (KRichToolTip MyToolTip = new KRichToolTip())
            using (KRichToolTip MyStyled = new KRichToolTip())
            using (MemoryStream MyStream = new MemoryStream())
            {
                MyStyled.AnimationType = DropDownAnimationType.Slide;
                MyStyled.ToolTipStyle.BorderStyle.SolidColor = Color.Red;
                // The style is saved from a separate tooltip, and the stream is rewound so
                // LoadStyle reads it from the start.
                MyStyled.SaveStyle(MyStream);
                MyStream.Position = 0;
                // The target tooltip is attached to the manager before LoadStyle and ApplyStyle,
                // so ApplyStyle passes it the loaded animation type and border colour.
                MyToolTip.StyleManager = MyManager;
                MyManager.LoadStyle(MyStream);
                MyManager.ApplyStyle();
                Assert.Equal(DropDownAnimationType.Slide, MyToolTip.AnimationType);
                Assert.Equal(Color.Red.ToArgb(), MyToolTip.ToolTipStyle.BorderStyle.SolidColor.ToArgb());
            }
        }
    }
}
