/*
 * Tests DLDockDragger's undock, float, dock and reorder operations, and the DockActionOccuring and
 * DockActionOccured events the manager raises around them. Each test gets a fresh fixture from the
 * constructor: a shown form with one left dock window holding MyTarget (items T1, T2) and
 * MyDragged (item D1). The handlers log each event as "Occuring" or "Occured", the action and the
 * control's text. Dispose closes any floating forms left open before the main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.DockLib;
using Xunit;

namespace DockLib.Tests
{
    /// <summary>
    /// The drag operations (UnDock, Float, Dock, CaptionReorder) on a form with one dock window
    /// at the left holding MyTarget (filling it) and MyDragged (at its bottom).
    /// </summary>
    public class DragTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so these fields and the event list start
        /// fresh every time.
        /// </summary>
        private Form MyForm = new Form();
        private DLDockManager MyManager;
        private DLDockWindow MyWindow;
        private DLDockContainer MyTarget, MyDragged;
        private List<string> MyEvents = new List<string>();

        public DragTests()
        {
            LicenceDialog.CloseWhenShown();
            MyForm.Size = new Size(600, 400);
            MyManager = new DLDockManager();
            MyManager.Parent = MyForm;
            MyWindow = new DLDockWindow { DockManager = MyManager, ContainerSizeRatio = 0.4F };
            MyTarget = NewContainer("T1", "T2");
            MyDragged = NewContainer("D1");
            // MyTarget is added first and MyDragged second, giving MyDragged child index 1, the
            // position the cancelled operations must restore.
            MyWindow.Controls.Add(MyTarget);
            MyWindow.Controls.Add(MyDragged);
            MyWindow.Dock = DockStyle.Left;
            MyForm.Controls.Add(MyWindow);
            MyForm.Show();
            // The handlers are attached after the form is shown, so the list holds only events
            // from the test's own actions.
            MyManager.DockActionOccuring += (s, e) => MyEvents.Add("Occuring " + e.DockAction + " " + e.Control.Text);
            MyManager.DockActionOccured += (s, e) => MyEvents.Add("Occured " + e.DockAction + " " + e.Control.Text);
        }

        private DLDockContainer NewContainer(params string[] MyCaptions)
        {
            // The container's text is its first caption plus "s", so ("D1") gives "D1s", the name
            // seen in the event log.
            DLDockContainer MyContainer = new DLDockContainer { DockManager = MyManager, Text = MyCaptions[0] + "s" };
            foreach (string MyCaption in MyCaptions)
                MyContainer.Controls.Add(new DLDockItem { CaptionText = MyCaption });
            return MyContainer;
        }

        private static string Captions(DLDockContainer MyContainer)
        {
            // Joins item captions in child order, for example "T1,T2,D1".
            return string.Join(",", MyContainer.Controls.Cast<DLDockItem>().Select(MyItem => MyItem.CaptionText));
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form removes it from
            // Application.OpenForms while it is being enumerated.
            foreach (Form MyFloating in Application.OpenForms.OfType<FloatingForm>().ToArray())
                MyFloating.Dispose();
            MyForm.Dispose();
        }

        [Fact]
        public void UnDockMovesTheContainerIntoAFloatingFormAtTheBounds()
        {
            // UnDock reports success, and the new floating form takes exactly the requested
            // bounds.
            Assert.True(new DLDockDragger(MyDragged).UnDock(new Rectangle(200, 150, 180, 120)));
            Assert.IsType<FloatingForm>(MyDragged.Parent);
            Assert.Equal(new Rectangle(200, 150, 180, 120), MyDragged.Parent.Bounds);
            Assert.Equal(new[] { MyDragged }, MyManager.GetDockContainers(DockStates.Floating));
            Assert.Equal(new[] { "Occuring UnDock D1s", "Occured UnDock D1s" }, MyEvents);
        }

        [Fact]
        public void CancelledUnDockLeavesTheContainerWhereItWas()
        {
            // Cancelling every Occuring event makes UnDock return false with no Occured event, no
            // floating container and MyDragged still at index 1.
            MyManager.DockActionOccuring += (s, e) => e.Cancel = true;
            Assert.False(new DLDockDragger(MyDragged).UnDock(new Rectangle(200, 150, 180, 120)));
            Assert.Same(MyWindow, MyDragged.Parent);
            Assert.Equal(1, MyWindow.Controls.GetChildIndex(MyDragged));
            Assert.DoesNotContain(MyEvents, MyEvent => MyEvent.StartsWith("Occured"));
            Assert.Empty(MyManager.GetDockContainers(DockStates.Floating));
        }

        [Fact]
        public void FloatKeepsItFloatingAndACancelledFloatPutsItBack()
        {
            // The same dragger is reused, so Float acts on the container it has just undocked.
            DLDockDragger MyDragger = new DLDockDragger(MyDragged);
            MyDragger.UnDock(new Rectangle(200, 150, 180, 120));
            Assert.True(MyDragger.Float());
            Assert.IsType<FloatingForm>(MyDragged.Parent);
            Assert.Contains("Occured Float D1s", MyEvents);

            // Only Float is cancelled; the container then goes back into the window at index 1,
            // docked at the bottom as in the fixture.
            MyManager.DockActionOccuring += (s, e) => e.Cancel = e.DockAction == DockActions.Float;
            Assert.False(MyDragger.Float());
            Assert.Same(MyWindow, MyDragged.Parent);
            Assert.Equal(1, MyWindow.Controls.GetChildIndex(MyDragged));
            Assert.Equal(DockStyle.Bottom, MyDragged.Dock);
            Assert.Empty(MyManager.GetDockContainers(DockStates.Floating));
        }

        [Theory]
        [InlineData(CenterPopElement.Left, DockStyle.Left)]
        [InlineData(CenterPopElement.Right, DockStyle.Right)]
        [InlineData(CenterPopElement.Top, DockStyle.Top)]
        [InlineData(CenterPopElement.Bottom, DockStyle.Bottom)]
        public void DockingOnAnArmPutsItOnThatSideOfTheTarget(CenterPopElement MyElement, DockStyle MySide)
        {
            new DLDockDragger(MyDragged).UnDock(new Rectangle(200, 150, 180, 120));
            Assert.True(DLDockDragger.Dock(MyDragged, MyTarget, MyElement));
            // Docking on an arm wraps the target in a new DLDockWindow nested in the original
            // window; the target fills it and the dragged container takes the named side.
            DLDockWindow MyNewWindow = Assert.IsType<DLDockWindow>(MyTarget.Parent);
            Assert.Same(MyWindow, MyNewWindow.Parent);
            Assert.Same(MyNewWindow, MyDragged.Parent);
            Assert.Equal(DockStyle.Fill, MyTarget.Dock);
            Assert.Equal(MySide, MyDragged.Dock);
            Assert.Empty(MyManager.GetDockContainers(DockStates.Floating));
            Assert.Equal("Occured Dock D1s", MyEvents.Last());
        }

        [Fact]
        public void DockingOnTheCentreMergesTheTabsIntoTheTarget()
        {
            // Docking on the centre without undocking first moves D1 after the target's items and
            // selects it, leaving MyDragged without a parent but still listed by the manager.
            Assert.True(DLDockDragger.Dock(MyDragged, MyTarget, CenterPopElement.Inner));
            Assert.Equal("T1,T2,D1", Captions(MyTarget));
            Assert.Equal("D1", MyTarget.SelectedItem.CaptionText);
            Assert.Null(MyDragged.Parent);
            Assert.Contains(MyDragged, MyManager.MyDockContainers);
        }

        [Fact]
        public void ReorderMovesTheItemAndKeepsEveryItem()
        {
            // T3 becomes the third item at index 2; moving it to 0 shifts T1 and T2 along while
            // keeping all three items.
            MyManager.AddDockItem(MyTarget, new DLDockItem { CaptionText = "T3" });
            DLDockItem MyItem = (DLDockItem)MyTarget.Controls[2];
            Assert.True(DLDockDragger.MoveItem(MyItem, 0));
            Assert.Equal("T3,T1,T2", Captions(MyTarget));
            Assert.Equal(new[] { "Occuring CaptionReorder T3", "Occured CaptionReorder T3" }, MyEvents);
        }
    }
}
