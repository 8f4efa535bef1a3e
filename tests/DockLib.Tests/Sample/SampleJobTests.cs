/*
 * Drives the sample's FrmDLDockManager through xUnit. Each test gets a freshly built and shown
 * form from the constructor, and Dispose closes any FloatingForm still open before disposing that
 * form. Controls are found by their designer names, and components are read from the form's
 * private fields. Mouse input is played by invoking Control's protected OnMouse* methods directly,
 * and results are read from the docking state and from the LstEvents list box. Behaviour that
 * depends on time, such as sliding out and flashing, is observed by running the message loop for a
 * fixed span with Pump.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.Common;
using Draterio.Windows.Forms.v1.DockLib;
using DockLibNet1Sample;
using Xunit;

namespace DockLib.Tests
{
    /// <summary>
    /// The sample's jobs, each through FrmDLDockManager as it starts, its controls found by the
    /// names the designer gives them, and the mouse played into the controls' own handlers.
    /// </summary>
    public class SampleJobTests : IDisposable
    {
        /// <summary>
        /// The form under test. xUnit builds a new class instance for every test, so each test
        /// starts from the designer's layout.
        /// </summary>
        private FrmDLDockManager MyForm;

        /// <summary>
        /// The About-box closer starts before the form is built, so a FrmAbout opened during
        /// construction is closed by its timer and does not stall the test. DoEvents after Show
        /// lets pending layout and paint messages run before any assertion.
        /// </summary>
        public SampleJobTests()
        {
            LicenceDialog.CloseWhenShown();
            MyForm = new FrmDLDockManager();
            MyForm.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Floating forms are closed on their own, apart from MyForm. ToArray copies the collection
        /// first, because closing a form removes it from Application.OpenForms while the loop runs.
        /// </summary>
        public void Dispose()
        {
            foreach (Form MyFloating in Application.OpenForms.OfType<FloatingForm>().ToArray())
                MyFloating.Close();
            MyForm.Dispose();
        }

        /// <summary>
        /// Searches the whole control tree recursively. Single throws if the name is missing or
        /// appears twice, so a renamed or duplicated designer control fails the test instead of
        /// yielding the wrong control.
        /// </summary>
        private T Find<T>(string MyName) where T : Control
        {
            return (T)MyForm.Controls.Find(MyName, true).Single();
        }

        /// <summary>
        /// Components such as managers and menu items are not in the Controls tree, so they are
        /// read from the form's private instance field of that name. If no such field exists,
        /// GetField returns null and the call throws.
        /// </summary>
        private T Component<T>(string MyName)
        {
            return (T)typeof(FrmDLDockManager).GetField(MyName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(MyForm);
        }

        /// <summary>
        /// Re-reads the list on every access, so Events.Last() after an action reflects entries
        /// added by that action. The cast throws if any item is not a string.
        /// </summary>
        private string[] Events
        {
            get { return Find<ListBox>("LstEvents").Items.Cast<string>().ToArray(); }
        }

        /// <summary>
        /// Invokes the named protected Control method with a one-click left-button event at
        /// MyPoint, in MyControl's client coordinates. Reflection dispatches virtually, so the
        /// control's own override runs without any OS hit-testing or capture.
        /// </summary>
        private static void Mouse(Control MyControl, string MyHandler, Point MyPoint)
        {
            typeof(Control).GetMethod(MyHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(MyControl,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, MyPoint.X, MyPoint.Y, 0) });
        }

        /// <summary>
        /// Presses and releases at the centre of the header button's rectangle. For example, a
        /// 16x16 rectangle at (120, 4) gives the point (128, 12). DoEvents then lets any work
        /// posted by the click run.
        /// </summary>
        private static void ClickButton(DLDockContainer MyContainer, DLDockContainer.HeaderButtons MyButton)
        {
            Rectangle MyRectangle = MyContainer.GetButtonRectangle(MyButton);
            Point MyCenter = new Point(MyRectangle.X + MyRectangle.Width / 2, MyRectangle.Y + MyRectangle.Height / 2);
            Mouse(MyContainer, "OnMouseDown", MyCenter);
            Mouse(MyContainer, "OnMouseUp", MyCenter);
            Application.DoEvents();
        }

        /// <summary>
        /// Keeps the message loop turning for about MyMilliseconds of wall-clock time, so WinForms
        /// timers can tick. MyEachTime samples state after each DoEvents. The 5 ms sleep keeps the
        /// CPU from spinning and sets how often samples are taken.
        /// </summary>
        private static void Pump(int MyMilliseconds, Action MyEachTime = null)
        {
            DateTime MyEnd = DateTime.Now.AddMilliseconds(MyMilliseconds);
            while (DateTime.Now < MyEnd)
            {
                Application.DoEvents();
                if (MyEachTime != null)
                    MyEachTime();
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void StartShowsTheDockWindowsThePinnedContainerAndTheFirstStyle()
        {
            Assert.Equal("DLDockManager Demonstration", MyForm.Text);
            Assert.Equal(DockStyle.Right, Find<DLDockWindow>("dlDockWindow1").Dock);
            Assert.Equal(DockStyle.Left, Find<DLDockWindow>("dlDockWindow2").Dock);
            Assert.Equal(DockStyle.Bottom, Find<DLDockWindow>("dlDockWindow3").Dock);
            Assert.All(new[] { "dlDockWindow1", "dlDockWindow2", "dlDockWindow3" }, MyName => Assert.True(Find<DLDockWindow>(MyName).Visible));
            // The pinned container is checked through its parent: pinning moves it out of its
            // window into a DLCaptionContainer strip.
            DLDockContainer MyPinned = Find<DLDockContainer>("dlDockContainer5");
            Assert.True(MyPinned.IsPinned);
            Assert.Equal(DockStyle.Left, Assert.IsType<DLCaptionContainer>(MyPinned.Parent).Dock);
            Assert.Equal("Office2007 Modern Blue", Find<ComboBox>("CboStyles").Text);
            // The combo's text and the form manager's scheme must agree, which ties the first
            // entry to the scheme actually applied.
            Assert.Equal(Office2007Schemes.ModernBlue, Component<KFormManager>("kFormManager1").FormOffice2007Scheme);
        }

        [Fact]
        public void PinButtonPinsAndUnPinFromTheSlidOutContainerPutsItBack()
        {
            // Parent, child index and size are recorded before pinning, so that unpinning can be
            // checked to restore all three exactly.
            DLDockContainer MyContainer = Find<DLDockContainer>("dlDockContainer3");
            Control MyWindow = MyContainer.Parent;
            int MyIndex = MyWindow.Controls.GetChildIndex(MyContainer);
            Size MySize = MyContainer.Size;

            ClickButton(MyContainer, DLDockContainer.HeaderButtons.Pin);
            Assert.True(MyContainer.IsPinned);
            // Pinning stores the container's height share of its window; for example, 150 of 600
            // pixels gives 0.25. The float cast matters, because integer division would give 0.
            Assert.Equal((float)MySize.Height / MyWindow.Height, MyContainer.MyParentSizeRatio);
            DLCaptionContainer MyStrip = Assert.IsType<DLCaptionContainer>(MyContainer.Parent);
            Assert.Equal(DockStyle.Right, MyStrip.Dock);
            // The Occuring entry comes before the Occured entry, so together they are the last two
            // entries, and the list box selects the newest one.
            Assert.StartsWith("Event Occuring - Pin", Events[Events.Length - 2]);
            Assert.StartsWith("Event Occured - Pin", Events.Last());
            Assert.Equal(Events.Length - 1, Find<ListBox>("LstEvents").SelectedIndex);

            // A hover over its caption in the strip slides it out; its pin button then unpins it.
            Mouse(MyStrip, "OnMouseMove", new Point(MyStrip.Width / 2, 5));
            // Sliding out is not immediate, so the loop is pumped for 300 ms before the container
            // is expected to be visible.
            Pump(300);
            Assert.True(MyContainer.Visible);
            ClickButton(MyContainer, DLDockContainer.HeaderButtons.Pin);
            Assert.False(MyContainer.IsPinned);
            Assert.Same(MyWindow, MyContainer.Parent);
            Assert.Equal(MyIndex, MyWindow.Controls.GetChildIndex(MyContainer));
            Assert.Equal(MySize, MyContainer.Size);
            Assert.StartsWith("Event Occured - UnPin", Events.Last());
        }

        [Fact]
        public void ClosingTheFormWhileThePinnedContainerIsSlidOutStopsTheStrip()
        {
            // This test has no assertion. It passes if nothing throws when the strip's pending
            // work runs after the form has been disposed.
            DLCaptionContainer MyStrip = Assert.IsType<DLCaptionContainer>(Find<DLDockContainer>("dlDockContainer5").Parent);
            Mouse(MyStrip, "OnMouseMove", new Point(MyStrip.Width / 2, 5));
            Pump(300);
            // OnMouseLeave takes a plain EventArgs rather than MouseEventArgs, so it is invoked
            // here directly instead of through Mouse.
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(MyStrip, new object[] { EventArgs.Empty });
            MyForm.Dispose();
            Pump(300);
        }

        [Fact]
        public void ACancelledActionChangesNothingAndRaisesNoOccured()
        {
            DLDockContainer MyContainer = Find<DLDockContainer>("dlDockContainer3");
            Control MyWindow = MyContainer.Parent;
            // Cancelling every DockActionOccuring means Pin and Close are both attempted but
            // neither takes effect, so parent, pin state and item ownership stay as they were.
            Component<DLDockManager>("dlDockManager1").DockActionOccuring += (MySender, MyArgs) => MyArgs.Cancel = true;

            ClickButton(MyContainer, DLDockContainer.HeaderButtons.Pin);
            ClickButton(MyContainer, DLDockContainer.HeaderButtons.Close);
            Assert.False(MyContainer.IsPinned);
            Assert.Same(MyWindow, MyContainer.Parent);
            Assert.Same(MyContainer, Find<DLDockItem>("dlDockItem2").Parent);
            // Only the Occuring entry of the last attempt sits at the end, and no Occured entry
            // appears anywhere.
            Assert.StartsWith("Event Occuring - Close", Events.Last());
            Assert.DoesNotContain(Events, MyEvent => MyEvent.StartsWith("Event Occured"));
        }

        [Fact]
        public void CloseButtonClosesTheItemAndItsEmptiedContainer()
        {
            // Closing dlDockItem6 through its container's Close button removes both the item and
            // its container, while dlDockWindow3 stays visible and dlDockContainer4 takes Fill.
            DLDockContainer MyContainer = Find<DLDockContainer>("dlDockContainer7");
            DLDockItem MyItem = Find<DLDockItem>("dlDockItem6");
            ClickButton(MyContainer, DLDockContainer.HeaderButtons.Close);
            Assert.Null(MyItem.Parent);
            Assert.Null(MyContainer.Parent);
            Assert.True(Find<DLDockWindow>("dlDockWindow3").Visible);
            Assert.Equal(DockStyle.Fill, Find<DLDockContainer>("dlDockContainer4").Dock);
            Assert.StartsWith("Event Occured - Close", Events.Last());
        }

        [Fact]
        public void ShowPinAndShowCloseHideAndShowTheLayoutHeaderButtons()
        {
            DLDockContainer MyLayout = Find<DLDockContainer>("dlDockContainer2");
            // Setting Checked raises CheckedChanged synchronously, so the rectangles are queried
            // at once with no pumping. An empty rectangle marks a hidden button, and each checkbox
            // toggles only its own button.
            Find<CheckBox>("ChkShowPin").Checked = false;
            Assert.True(MyLayout.GetButtonRectangle(DLDockContainer.HeaderButtons.Pin).IsEmpty);
            Assert.False(MyLayout.GetButtonRectangle(DLDockContainer.HeaderButtons.Close).IsEmpty);
            Find<CheckBox>("ChkShowClose").Checked = false;
            Assert.True(MyLayout.GetButtonRectangle(DLDockContainer.HeaderButtons.Close).IsEmpty);
            Find<CheckBox>("ChkShowPin").Checked = true;
            Assert.False(MyLayout.GetButtonRectangle(DLDockContainer.HeaderButtons.Pin).IsEmpty);
        }

        [Fact]
        public void AddDockItemAddsANewTabToTheEventsContainer()
        {
            DLDockContainer MyEvents = Find<DLDockContainer>("dlDockContainer4");
            // PerformClick raises Click directly. The new tab is appended after the two designer
            // tabs and becomes the selected one.
            Find<Button>("BtnAddDockItem").PerformClick();
            Assert.Equal(new[] { "Events", "Extra DockItem", "New DockItem" }, MyEvents.Controls.Cast<DLDockItem>().Select(MyItem => MyItem.CaptionText));
            Assert.Equal("New DockItem", MyEvents.SelectedItem.CaptionText);
        }

        [Fact]
        public void AddDockContainerDocksANewContainerAtTheRightEdge()
        {
            // The form's top-level controls are snapshotted so that Except isolates whatever the
            // click adds. Single fails if it adds none or more than one.
            List<Control> MyBefore = MyForm.Controls.Cast<Control>().ToList();
            Find<Button>("BtnAddDockContainer").PerformClick();
            DLDockWindow MyNew = Assert.IsType<DLDockWindow>(Assert.Single(MyForm.Controls.Cast<Control>().Except(MyBefore)));
            Assert.Equal(DockStyle.Right, MyNew.Dock);
            Assert.True(MyNew.Visible && MyNew.Width > 0);
            // The new window must hold exactly one container, and that container exactly one
            // child.
            Assert.Single(Assert.IsType<DLDockContainer>(Assert.Single(MyNew.Controls)).Controls);
        }

        [Fact]
        public void ResizingTheFormKeepsTheWindowsShares()
        {
            DLDockWindow MyRight = Find<DLDockWindow>("dlDockWindow1");
            DLDockWindow MyBottom = Find<DLDockWindow>("dlDockWindow3");
            // Growing the form by 200x100 must rescale each window by its ContainerSizeRatio of
            // the client area. The range allows one pixel either way for the int truncation; for
            // example, ratio 0.25 of 1000 accepts 249 to 251.
            MyForm.Size = new Size(MyForm.Width + 200, MyForm.Height + 100);
            Application.DoEvents();
            Assert.InRange(MyRight.Width, (int)(MyRight.ContainerSizeRatio * MyForm.ClientSize.Width) - 1, (int)(MyRight.ContainerSizeRatio * MyForm.ClientSize.Width) + 1);
            Assert.InRange(MyBottom.Height, (int)(MyBottom.ContainerSizeRatio * MyForm.ClientSize.Height) - 1, (int)(MyBottom.ContainerSizeRatio * MyForm.ClientSize.Height) + 1);
        }

        [Fact]
        public void DraggingTheSplitterResizesTheWindow()
        {
            DLDockWindow MyLeft = Find<DLDockWindow>("dlDockWindow2");
            int MyWidth = MyLeft.Width;
            // The window docks left, so its splitter is taken to be its rightmost pixel column, at
            // mid-height.
            Point MySplitter = new Point(MyLeft.Width - 1, MyLeft.Height / 2);
            // Cursor.Position is moved along with each event so that the real cursor agrees with
            // the coordinates passed to the handlers.
            Cursor.Position = MyLeft.PointToScreen(MySplitter);
            Mouse(MyLeft, "OnMouseDown", MySplitter);
            Cursor.Position = MyLeft.PointToScreen(new Point(MySplitter.X + 40, MySplitter.Y));
            Mouse(MyLeft, "OnMouseMove", new Point(MySplitter.X + 40, MySplitter.Y));
            Mouse(MyLeft, "OnMouseUp", new Point(MySplitter.X + 40, MySplitter.Y));
            // A 40-pixel drag widens the window by exactly 40, and the ratio is recomputed as the
            // new width over the client width, compared to three decimal places.
            Assert.Equal(MyWidth + 40, MyLeft.Width);
            Assert.Equal((float)MyLeft.Width / MyForm.ClientSize.Width, MyLeft.ContainerSizeRatio, 3);
        }

        [Fact]
        public void GetDockContainersByStateAndVisualStudioRestylesEveryItem()
        {
            DLDockManager MyManager = Component<DLDockManager>("dlDockManager1");
            DLDockContainer MyLayout = Find<DLDockContainer>("dlDockContainer2");
            // At the start, only dlDockContainer5 is pinned and no container floats.
            Assert.Equal(new Control[] { Find<DLDockContainer>("dlDockContainer5") }, MyManager.GetDockContainers(DockStates.Pinned));
            Assert.Contains(MyLayout, MyManager.GetDockContainers(DockStates.Docked));
            Assert.Empty(MyManager.GetDockContainers(DockStates.Floating));

            // UnDock to a screen rectangle makes the layout container float, which also takes it
            // out of the Docked list.
            new DLDockDragger(MyLayout).UnDock(new Rectangle(100, 100, 200, 200));
            Assert.Equal(new Control[] { MyLayout }, MyManager.GetDockContainers(DockStates.Floating));
            Assert.DoesNotContain(MyLayout, MyManager.GetDockContainers(DockStates.Docked));
            Color MyDockedBackground = Find<DLDockItem>("dlDockItem1").BackgroundStyle.StartColor;
            Color MyHeaderBackground = MyManager.DockContainerStyle.HeaderStyle.BackgroundStyle.StartColor;

            // Setting SelectedItem raises the combo's selection change. The header colour and the
            // item backgrounds must change, and the floating container's item must match the
            // docked items.
            Find<ComboBox>("CboStyles").SelectedItem = "Visual Studio";
            Assert.NotEqual(MyHeaderBackground, MyManager.DockContainerStyle.HeaderStyle.BackgroundStyle.StartColor);
            Color MyItemBackground = MyLayout.SelectedItem.BackgroundStyle.StartColor;
            Assert.NotEqual(MyDockedBackground, MyItemBackground);
            Assert.Equal(MyItemBackground, Find<DLDockItem>("dlDockItem1").BackgroundStyle.StartColor);
            Assert.Equal(MyItemBackground, Find<DLDockItem>("dlDockItem4").BackgroundStyle.StartColor);
        }

        [Fact]
        public void EveryCurrentStyleEntryRestylesTheFormDifferently()
        {
            ComboBox MyStyles = Find<ComboBox>("CboStyles");
            KFormManager MyFormManager = Component<KFormManager>("kFormManager1");
            DLDockManager MyDockManager = Component<DLDockManager>("dlDockManager1");
            DLDockItem MyItem = Find<DLDockItem>("dlDockItem1");
            // Each look joins the form manager's style, scheme and background with the header and
            // item start colours. The set must end with one distinct look per entry. The first
            // entry is already selected, so choosing it raises no change but its current look is
            // still recorded.
            HashSet<string> MyLooks = new HashSet<string>();
            foreach (string MyStyle in MyStyles.Items)
            {
                MyStyles.SelectedItem = MyStyle;
                MyLooks.Add(MyFormManager.VisualStyle + " " + MyFormManager.FormOffice2007Scheme + " " + MyFormManager.BackgroundStyle.StartColor + " " +
                    MyDockManager.DockContainerStyle.HeaderStyle.BackgroundStyle.StartColor + " " + MyItem.BackgroundStyle.StartColor);
            }
            Assert.Equal(MyStyles.Items.Count, MyLooks.Count);
        }

        [Fact]
        public void SetLayoutPutsBackTheLayoutOfGetLayout()
        {
            // Any open form titled "Layout Serialization!" is closed by this local timer while the
            // GetLayout click runs. The timer is disposed once PerformClick returns.
            System.Windows.Forms.Timer MyCloser = new System.Windows.Forms.Timer { Interval = 100 };
            MyCloser.Tick += delegate
            {
                foreach (Form MyBox in Application.OpenForms.Cast<Form>().Where(MyOpen => MyOpen.Text == "Layout Serialization!").ToArray())
                    MyBox.Close();
            };
            MyCloser.Start();
            Find<Button>("BtnGetLayout").PerformClick();
            MyCloser.Dispose();
            DLDockContainer MyAppearance = Find<DLDockContainer>("dlDockContainer1");
            Control MyWindow = MyAppearance.Parent;

            // After the layout is saved it is changed twice, and SetLayout must undo both: the
            // container's pin state, parent, child index 0, and dlDockContainer4's two children.
            MyAppearance.IsPinned = true;
            Component<DLDockManager>("dlDockManager1").CloseItem(Find<DLDockItem>("dlDockItem7"));
            Find<Button>("BtnSetLayout").PerformClick();
            Assert.False(MyAppearance.IsPinned);
            Assert.Same(MyWindow, MyAppearance.Parent);
            Assert.Equal(0, MyWindow.Controls.GetChildIndex(MyAppearance));
            Assert.Equal(2, Find<DLDockContainer>("dlDockContainer4").Controls.Count);
        }

        [Fact]
        public void FlashCaptionAndFlashHeaderFlashTenTimesAndStop()
        {
            DLDockItem MyFlash = Find<DLDockItem>("dlDockItem6");
            DLDockContainer MyContainer = (DLDockContainer)MyFlash.Parent;
            // The sampler counts rising edges of IsFlashing. Each off-to-on change is one on
            // phase, so five on phases within 2.4 s, with IsFlashing false afterwards, is what the
            // test accepts.
            int MyOnPhases = 0;
            bool MyWasOn = false;
            Find<Button>("BtnFlashCaption").PerformClick();
            Pump(2400, delegate
            {
                if (MyFlash.IsFlashing && !MyWasOn)
                    MyOnPhases++;
                MyWasOn = MyFlash.IsFlashing;
            });
            Assert.Equal(5, MyOnPhases);
            Assert.False(MyFlash.IsFlashing);

            Find<Button>("BtnFlashHeader").PerformClick();
            // Header flashing is already on when the click returns, and it must be off again after
            // 2.4 s.
            Assert.True(MyContainer.IsFlashing);
            Pump(2400);
            Assert.False(MyContainer.IsFlashing);
        }

        [Fact]
        public void FileExitClosesTheProgram()
        {
            ToolStripMenuItem MyExit = Component<ToolStripMenuItem>("exitToolStripMenuItem");
            // Exit must leave the form disposed; the class's Dispose then disposes it again.
            MyExit.PerformClick();
            Assert.True(MyForm.IsDisposed);
        }
    }
}
