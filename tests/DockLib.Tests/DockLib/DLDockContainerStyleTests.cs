/*
 * Tests how DLDockContainerStyle draws a dock item's caption and a container header in each state.
 * RenderCaption draws the caption of an item named "Tab" onto a white 120 by 21 bitmap. The tests
 * then read the fill at a point near the right edge and search the whole bitmap for the text
 * colour with HasPixel. It also checks that IsDefault and ShouldSerializeHeaderStyle respond to a
 * changed text setting.
 */
using System;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;
using Draterio.Windows.Forms.v1.DockLib;
using Xunit;

namespace DockLib.Tests
{
    public class DLDockContainerStyleTests
    {
        /// <summary>
        /// The caption rectangle also sets the bitmap size, so its Right and Bottom are valid pixel
        /// bounds after subtracting 1 or more.
        /// </summary>
        private static readonly Rectangle MyCaption = new Rectangle(0, 0, 120, 21);

        /// <summary>
        /// Draws the caption of an item named "Tab" in MyState on a white bitmap.
        /// </summary>
        private static Bitmap RenderCaption(DLDockContainerStyle MyStyle, ControlStates MyState)
        {
            LicenceDialog.CloseWhenShown();
            Bitmap MyBitmap = new Bitmap(MyCaption.Width, MyCaption.Height);
            using (Graphics g = Graphics.FromImage(MyBitmap))
            using (DLDockItem MyItem = new DLDockItem { CaptionText = "Tab" })
            {
                g.Clear(Color.White);
                // The white clear means any coloured pixel afterwards comes from DrawCaption.
                MyStyle.DrawCaption(g, MyCaption, MyItem, MyState, false);
            }
            return MyBitmap;
        }

        private static bool IsNear(Color MyColor, Color MyExpected)
        {
            // Each channel may differ by at most 8; for example (240, 248, 250) against (243, 244,
            // 250) differs by 3, 4 and 0, so it counts as near.
            return Math.Abs(MyColor.R - MyExpected.R) <= 8 && Math.Abs(MyColor.G - MyExpected.G) <= 8 && Math.Abs(MyColor.B - MyExpected.B) <= 8;
        }

        /// <summary>
        /// Stops at the first pixel near the colour and scans every pixel only when there is none.
        /// </summary>
        private static bool HasPixel(Bitmap MyBitmap, Color MyExpected)
        {
            for (int y = 0; y < MyBitmap.Height; y++)
                for (int x = 0; x < MyBitmap.Width; x++)
                    if (IsNear(MyBitmap.GetPixel(x, y), MyExpected))
                        return true;
            return false;
        }

        [Fact]
        public void SelectedCaptionIsFilledWithTheSetSelectedStyle()
        {
            DLDockContainerStyle MyStyle = new DLDockContainerStyle();
            MyStyle.CaptionStyle.StateStyles.SelectedStyle.BackgroundStyle.StartColor = Color.Green;
            MyStyle.CaptionStyle.StateStyles.SelectedStyle.BackgroundStyle.EndColor = Color.Green;
            // A Pressed caption is expected to be filled from SelectedStyle, and equal start and
            // end colours make the fill exactly green.
            using (Bitmap MyBitmap = RenderCaption(MyStyle, ControlStates.Pressed))
                Assert.Equal(Color.Green.ToArgb(), MyBitmap.GetPixel(MyCaption.Right - 3, 3).ToArgb());
        }

        [Fact]
        public void DefaultCaptionHasTheOffice2003SchemeGradient()
        {
            DLDockContainerStyle MyStyle = new DLDockContainerStyle();
            MyStyle.CaptionStyle.Office2003Scheme = Office2003Schemes.Silver;
            using (Bitmap MyBitmap = RenderCaption(MyStyle, ControlStates.Normal))
            {
                // With the Silver scheme and no state colours set, the top row and the bottom row
                // must be near the two end colours of that scheme's gradient.
                Assert.True(IsNear(MyBitmap.GetPixel(MyCaption.Right - 3, 0), Color.FromArgb(243, 244, 250)));
                Assert.True(IsNear(MyBitmap.GetPixel(MyCaption.Right - 3, MyCaption.Bottom - 1), Color.FromArgb(153, 151, 181)));
            }
        }

        [Fact]
        public void CaptionTextIsDrawnInTheStateForeColor()
        {
            DLDockContainerStyle MyStyle = new DLDockContainerStyle();
            MyStyle.CaptionStyle.StateStyles.HoverStyle.BackgroundStyle.StartColor = Color.White;
            MyStyle.CaptionStyle.StateStyles.HoverStyle.BackgroundStyle.EndColor = Color.White;
            MyStyle.CaptionStyle.StateStyles.HoverStyle.ForeColor = Color.Red;
            // Hover has a white background and red text, so red pixels can only come from the
            // text; the Normal caption must show none, which ties the text colour to the state.
            using (Bitmap MyBitmap = RenderCaption(MyStyle, ControlStates.Hover))
                Assert.True(HasPixel(MyBitmap, Color.Red));
            using (Bitmap MyBitmap = RenderCaption(MyStyle, ControlStates.Normal))
                Assert.False(HasPixel(MyBitmap, Color.Red));
        }

        [Fact]
        public void FocusedHeaderIsDrawnWithTheFocusStyle()
        {
            DLDockContainerStyle MyStyle = new DLDockContainerStyle();
            MyStyle.HeaderStyle.BackgroundStyle.StartColor = MyStyle.HeaderStyle.BackgroundStyle.EndColor = Color.Green;
            DLDockContainerHeaderStateStyle MyFocusStyle = MyStyle.HeaderStyle.StateStyles.FocusStyle;
            MyFocusStyle.BackgroundStyle.StartColor = MyFocusStyle.BackgroundStyle.EndColor = Color.Blue;
            MyFocusStyle.ForeColor = Color.Yellow;
            // The height comes from the style itself, so the bitmap fits the header exactly.
            Rectangle MyHeader = new Rectangle(0, 0, 150, MyStyle.GetHeaderHeight());
            using (Bitmap MyBitmap = new Bitmap(MyHeader.Width, MyHeader.Height))
            using (Graphics g = Graphics.FromImage(MyBitmap))
            {
                // The first draw is unfocused and must use the green header fill without yellow
                // text.
                MyStyle.DrawHeader(g, MyHeader, 40, "Header", false, false);
                Assert.Equal(Color.Green.ToArgb(), MyBitmap.GetPixel(MyHeader.Right - 3, 3).ToArgb());
                Assert.False(HasPixel(MyBitmap, Color.Yellow));
                // The focused draw goes over the same bitmap, and the earlier check found no
                // yellow, so yellow now can only come from this draw.
                MyStyle.DrawHeader(g, MyHeader, 40, "Header", true, false);
                Assert.Equal(Color.Blue.ToArgb(), MyBitmap.GetPixel(MyHeader.Right - 3, 3).ToArgb());
                Assert.True(HasPixel(MyBitmap, Color.Yellow));
            }
        }

        [Fact]
        public void IsDefaultComparesAgainstTheMiddleLeftOneLineText()
        {
            DLDockContainerStyle MyStyle = new DLDockContainerStyle();
            // A new style starts as default; turning on wrapping of the header text must clear
            // IsDefault and make the header style serializable.
            Assert.True(MyStyle.IsDefault);
            MyStyle.HeaderStyle.TextStyle.TextWrap = true;
            Assert.False(MyStyle.IsDefault);
            Assert.True(MyStyle.ShouldSerializeHeaderStyle());
        }
    }
}
