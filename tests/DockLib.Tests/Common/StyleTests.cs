/*
 * Tests style documents: a KFormManager's saved style loads into a fresh manager, an unreadable
 * value does not end the load early, and a KStyleManager applies a loaded style only to the
 * components still attached to it. It also checks that a BorderStyle keeps its corners rectangular
 * while its border type is 3D. SaveStyle writes a document to a stream, and LoadStyle reads one
 * from a stream or a TextReader.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using Draterio.Windows.Forms.v1.Common;
using Xunit;

namespace DockLib.Tests
{
    public class StyleTests
    {
        [Fact]
        public void SavedStyleLoadsBackIntoAFreshFormManager()
        {
            KFormManager MyManager = new KFormManager();
            MyManager.MainContainer = new System.Windows.Forms.Form();
            MyManager.VisualStyle = ControlVisualStyles.Custom;
            MyManager.FormOffice2007Scheme = Office2007Schemes.ClassicBlack;
            MyManager.BackgroundStyle.StartColor = Color.Red;
            MyManager.BackgroundStyle.EndColor = Color.FromArgb(1, 2, 3);
            MyManager.BorderShape.BottomLeft = BorderShapes.Round;
            MemoryStream MyStream = new MemoryStream();
            // The manager has a MainContainer and several non-default settings, so the saved
            // document has something to leave out and something to carry.
            MyManager.SaveStyle(MyStream);

            string MyDocument = Encoding.UTF8.GetString(MyStream.ToArray());
            // MainContainer must not be written, so loading the document never binds the loaded
            // manager to a form.
            Assert.DoesNotContain("MainContainer", MyDocument);
            KFormManager MyLoaded = new KFormManager();
            MyLoaded.LoadStyle(new MemoryStream(MyStream.ToArray()));
            Assert.Equal(ControlVisualStyles.Custom, MyLoaded.VisualStyle);
            Assert.Equal(Office2007Schemes.ClassicBlack, MyLoaded.FormOffice2007Scheme);
            Assert.Equal(Color.Red.ToArgb(), MyLoaded.BackgroundStyle.StartColor.ToArgb());
            Assert.Equal(Color.FromArgb(1, 2, 3), MyLoaded.BackgroundStyle.EndColor);
            Assert.Equal(BorderShapes.Round, MyLoaded.BorderShape.BottomLeft);
            // Only BottomLeft was set on the source, yet the test expects TopLeft to read Round
            // after the load as well.
            Assert.Equal(BorderShapes.Round, MyLoaded.BorderShape.TopLeft);
        }

        [Fact]
        public void AStyleWithAnUnreadableValueStillEndsTheLoad()
        {
            // A strip on the form makes the renderer choice observable after the load.
            System.Windows.Forms.ToolStrip MyStrip = new System.Windows.Forms.ToolStrip();
            System.Windows.Forms.Form MyForm = new System.Windows.Forms.Form();
            MyForm.Controls.Add(MyStrip);
            KFormManager MyManager = new KFormManager(new Container());
            MyManager.MainContainer = MyForm;
            // The hand-written document keys its Class element by the full type name and gives
            // DrawToolStrip the value "maybe", which is not a boolean.
            MyManager.LoadStyle(new StringReader("<DORTENORControlStyle><Class Type=\"" + typeof(KFormManager).FullName +
                "\"><DrawToolStrip>maybe</DrawToolStrip></Class></DORTENORControlStyle>"));
            // A scheme set after the bad load still reaches the strip as a Classic Office 2007
            // renderer, which shows the load finished and left the manager working.
            MyManager.ToolStripOffice2007Scheme = Office2007Schemes.ClassicSilver;
            Assert.Equal(ToolStripRendererStyle.Classic, Assert.IsType<ToolStripOffice2007Renderer>(MyStrip.Renderer).RendererStyle);
            MyForm.Dispose();
        }

        [Fact]
        public void StyleManagerRestylesIncludedClassesOnlyAndAMissingClassChangesNothing()
        {
            LicenceDialog.CloseWhenShown();
            KFormManager MySource = new KFormManager();
            MySource.FormOffice2007Scheme = Office2007Schemes.ModernSilver;
            MemoryStream MyStream = new MemoryStream();
            MySource.SaveStyle(MyStream);

            KStyleManager MyStyleManager = new KStyleManager();
            KFormManager MyIncluded = new KFormManager();
            KFormManager MyExcluded = new KFormManager();
            KRichToolTip MyToolTip = new KRichToolTip();
            MyIncluded.StyleManager = MyStyleManager;
            MyExcluded.StyleManager = MyStyleManager;
            // Attaching and then detaching leaves MyExcluded out of the style manager, so it must
            // keep the default ModernBlue.
            MyExcluded.StyleManager = null;
            MyToolTip.StyleManager = MyStyleManager;
            // The saved document holds only a KFormManager class, so the tooltip's Slide setting
            // must survive ApplyStyle unchanged.
            MyToolTip.AnimationType = DropDownAnimationType.Slide;
            MyStream.Position = 0;
            MyStyleManager.LoadStyle(MyStream);
            // The stream is disposed before ApplyStyle, so LoadStyle must already have read
            // everything ApplyStyle needs.
            MyStream.Dispose();
            MyStyleManager.ApplyStyle();

            Assert.Equal(Office2007Schemes.ModernSilver, MyIncluded.FormOffice2007Scheme);
            Assert.Equal(Office2007Schemes.ModernBlue, MyExcluded.FormOffice2007Scheme);
            Assert.Equal(DropDownAnimationType.Slide, MyToolTip.AnimationType);
        }

        [Fact]
        public void BorderShapeRefusesRoundCornersOnA3DBorder()
        {
            BorderStyle MyBorderStyle = new BorderStyle();
            MyBorderStyle.BorderType = BorderTypes.Inner3D;
            MyBorderStyle.BorderShape.TopLeft = BorderShapes.Round;
            // The Round corner is refused while the border is Inner3D; the same assignment holds
            // once the border type is Solid.
            Assert.Equal(BorderShapes.Rectangle, MyBorderStyle.BorderShape.TopLeft);
            MyBorderStyle.BorderType = BorderTypes.Solid;
            MyBorderStyle.BorderShape.TopLeft = BorderShapes.Round;
            Assert.Equal(BorderShapes.Round, MyBorderStyle.BorderShape.TopLeft);
        }
    }
}
