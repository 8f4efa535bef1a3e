/*
 * Checks that a KFormManager paints a form's client background according to its visual style and
 * colour scheme, gives tool strips the matching renderer, and that BitmapRegion cuts key-coloured
 * pixels out of a region. PaintForm is the shared path for most tests. It builds a 200 by 200
 * form, sets the manager up inside a BeginInit/EndInit bracket and shows the form. It then runs
 * the form's Paint handling into a bitmap, disposes the form and returns the bitmap to the caller.
 * Colour checks use IsNear wherever gradients or anti-aliasing make exact values unreliable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.Common;
using Xunit;

namespace DockLib.Tests
{
    public class FormManagerTests
    {
        /// <summary>
        /// A form managed as the designer sets it up, painted into a bitmap through its Paint
        /// event, which is where the manager paints the client background.
        /// </summary>
        private static Bitmap PaintForm(Action<KFormManager> MySetUp, Control MyDocked = null)
        {
            // The client size matches the bitmap size, so (100, 100) is the centre and rows 0 and
            // 199 are the top and bottom edges of the painted client area.
            Form MyForm = new Form { ClientSize = new Size(200, 200) };
            // The optional docked control is added before the manager is given the form, so it is
            // already among the form's controls when EndInit runs.
            if (MyDocked != null)
                MyForm.Controls.Add(MyDocked);
            KFormManager MyManager = new KFormManager(new Container());
            ((ISupportInitialize)MyManager).BeginInit();
            MyManager.MainContainer = MyForm;
            MySetUp(MyManager);
            ((ISupportInitialize)MyManager).EndInit();
            // Showing the form creates its window handle before anything is painted.
            MyForm.Show();
            Bitmap MyBitmap = new Bitmap(200, 200);
            // OnPaint is protected, so it is reached by reflection; invoking it raises the form's
            // Paint event with a Graphics that draws into the bitmap, clipped to the whole client
            // rectangle.
            using (Graphics g = Graphics.FromImage(MyBitmap))
                typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(MyForm, new object[] { new PaintEventArgs(g, MyForm.ClientRectangle) });
            // The bitmap outlives the disposed form, and disposing it is left to the caller.
            MyForm.Dispose();
            return MyBitmap;
        }

        /// <summary>
        /// Sums the absolute red, green and blue differences and ignores alpha; for example (230,
        /// 235, 250) against (227, 239, 255) gives 3 + 4 + 5 = 12, which is under 24, so the
        /// colours count as near.
        /// </summary>
        private static bool IsNear(Color MyColor, Color MyExpected)
        {
            return Math.Abs(MyColor.R - MyExpected.R) + Math.Abs(MyColor.G - MyExpected.G) + Math.Abs(MyColor.B - MyExpected.B) < 24;
        }

        /// <summary>
        /// Each Modern and Classic scheme of the same colour is paired with the same palette type,
        /// so the two variants differ only in how they paint.
        /// </summary>
        [Theory]
        [InlineData(Office2007Schemes.ModernBlue, typeof(Office2007BlueColors))]
        [InlineData(Office2007Schemes.ModernSilver, typeof(Office2007SilverColors))]
        [InlineData(Office2007Schemes.ModernBlack, typeof(Office2007BlackColors))]
        [InlineData(Office2007Schemes.ClassicBlue, typeof(Office2007BlueColors))]
        [InlineData(Office2007Schemes.ClassicSilver, typeof(Office2007SilverColors))]
        [InlineData(Office2007Schemes.ClassicBlack, typeof(Office2007BlackColors))]
        public void Office2007SchemesPaintTheClientBackgroundInTheirColours(Office2007Schemes MyScheme, Type MyColorsType)
        {
            Office2007Colors MyColors = (Office2007Colors)Activator.CreateInstance(MyColorsType);
            // The gradient angle is set to 90 degrees for every scheme, which makes the Classic
            // gradient run from the top row to the bottom row.
            using (Bitmap MyBitmap = PaintForm(MyManager => { MyManager.FormOffice2007Scheme = MyScheme; MyManager.BackgroundStyle.GradientAngle = 90F; }))
            {
                Color MyMiddle = MyBitmap.GetPixel(100, 100);
                // The case is chosen by the enum name's prefix, so any scheme whose name does not
                // start with "Modern" is checked as a gradient.
                if (MyScheme.ToString().StartsWith("Modern"))
                {
                    // Word 2007: the plain background below the band at the top.
                    Assert.Equal(MyColors.Word2007BackgroundColor.ToArgb(), MyMiddle.ToArgb());
                }
                else
                {
                    // A vertical gradient from the line colour at the top to the background colour.
                    Assert.True(IsNear(MyBitmap.GetPixel(100, 0), MyColors.Word2007BackgroundLineColor));
                    Assert.True(IsNear(MyBitmap.GetPixel(100, 199), MyColors.Word2007BackgroundColor));
                    // The centre pixel must differ from the background colour, which proves a
                    // gradient was painted and not a flat fill that happens to match at the
                    // bottom.
                    Assert.NotEqual(MyColors.Word2007BackgroundColor.ToArgb(), MyMiddle.ToArgb());
                }
            }
        }

        [Fact]
        public void Office2003AndCustomPaintThroughTheBackgroundStyle()
        {
            // Equal start and end colours turn the Custom gradient into a flat red, so the centre
            // pixel can be compared exactly.
            using (Bitmap MyBitmap = PaintForm(MyManager => { MyManager.VisualStyle = ControlVisualStyles.Custom; MyManager.BackgroundStyle.StartColor = MyManager.BackgroundStyle.EndColor = Color.Red; }))
                Assert.Equal(Color.Red.ToArgb(), MyBitmap.GetPixel(100, 100).ToArgb());
            // For the Office2003 Blue scheme, the top and bottom rows are compared with that
            // scheme's expected end colours, within the IsNear tolerance.
            using (Bitmap MyBitmap = PaintForm(MyManager => { MyManager.VisualStyle = ControlVisualStyles.Office2003; MyManager.FormOffice2003Scheme = Office2003Schemes.Blue; }))
            {
                Assert.True(IsNear(MyBitmap.GetPixel(100, 0), Color.FromArgb(227, 239, 255)));
                Assert.True(IsNear(MyBitmap.GetPixel(100, 199), Color.FromArgb(135, 173, 228)));
            }
        }

        [Fact]
        public void FormAcceptDocksLeavesDockedControlsOutOfThePaintedArea()
        {
            // A red-to-blue gradient lets a single pixel show whether it lies at the start of the
            // painted area or further along it.
            Action<KFormManager, FormClientAreaDefinitions> MySetUp = (MyManager, MyDefinition) =>
            {
                MyManager.VisualStyle = ControlVisualStyles.Custom;
                MyManager.BackgroundStyle.StartColor = Color.Red;
                MyManager.BackgroundStyle.EndColor = Color.Blue;
                MyManager.ClientAreaDefinition = MyDefinition;
            };
            // The 100-pixel top panel covers rows 0 to 99. With FormAcceptDocks, row 100 is the
            // first painted row and must read near red. With Automatic, the test expects that same
            // row not to be near red.
            using (Bitmap MyBitmap = PaintForm(MyManager => MySetUp(MyManager, FormClientAreaDefinitions.FormAcceptDocks), new Panel { Dock = DockStyle.Top, Height = 100 }))
                Assert.True(IsNear(MyBitmap.GetPixel(100, 100), Color.Red));
            using (Bitmap MyBitmap = PaintForm(MyManager => MySetUp(MyManager, FormClientAreaDefinitions.Automatic), new Panel { Dock = DockStyle.Top, Height = 100 }))
                Assert.False(IsNear(MyBitmap.GetPixel(100, 100), Color.Red));
        }

        [Fact]
        public void StripsGetTheOffice2007RendererOnlyInTheOffice2007Style()
        {
            ToolStrip MyStrip = new ToolStrip();
            // Only the strip's renderer is inspected here; the painted bitmap is not looked at.
            PaintForm(MyManager => MyManager.ToolStripOffice2007Scheme = Office2007Schemes.ClassicSilver, MyStrip);
            ToolStripOffice2007Renderer MyRenderer = Assert.IsType<ToolStripOffice2007Renderer>(MyStrip.Renderer);
            Assert.Equal(ToolStripRendererStyle.Classic, MyRenderer.RendererStyle);
            Assert.IsType<Office2007SilverColors>(MyRenderer.CurrentColorTheme);

            ToolStrip MyCustomStrip = new ToolStrip();
            PaintForm(MyManager => MyManager.VisualStyle = ControlVisualStyles.Custom, MyCustomStrip);
            Assert.IsNotType<ToolStripOffice2007Renderer>(MyCustomStrip.Renderer);

            // Strip settings made before a form is assigned wait for it.
            KFormManager MyUnassigned = new KFormManager(new Container());
            MyUnassigned.DrawToolStrip = false;
            MyUnassigned.ToolStripOffice2007Scheme = Office2007Schemes.ModernBlack;
        }

        [Fact]
        public void TheFrameRegionLeavesOutExactlyTheMagentaPixels()
        {
            // A 6 by 2 white bitmap with magenta at (1, 0), (4, 0) and (0, 1), so holes fall
            // inside a row, near its end and at the start of the second row.
            using (Bitmap MyBitmap = new Bitmap(6, 2))
            {
                using (Graphics g = Graphics.FromImage(MyBitmap))
                    g.Clear(Color.White);
                MyBitmap.SetPixel(1, 0, Color.Magenta);
                MyBitmap.SetPixel(4, 0, Color.Magenta);
                MyBitmap.SetPixel(0, 1, Color.Magenta);
                using (Region MyRegion = BitmapRegion.ConvertBitmapToRegion(MyBitmap, Color.Magenta, TransparencyMode.ColorKeyTransparent))
                {
                    // All 12 pixels are checked: each must be inside the region exactly when it is
                    // not magenta.
                    for (int x = 0; x < 6; x++)
                        for (int y = 0; y < 2; y++)
                            Assert.Equal(MyBitmap.GetPixel(x, y).ToArgb() != Color.Magenta.ToArgb(), MyRegion.IsVisible(x, y));
                }
            }
        }
    }
}
