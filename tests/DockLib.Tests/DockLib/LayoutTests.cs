/*
 * Tests that DLDockManager.SetLayout restores the arrangement that GetLayout captured. Change
 * applies a comma-separated list of named edits, pumping messages after each one. Describe turns
 * the form's dock controls and floating forms into a text, and two arrangements count as the same
 * only if their texts match exactly. The theory applies MyBefore, records the text and the layout,
 * applies MyAfter, calls SetLayout and compares the texts. Two further tests check that an empty
 * layout changes nothing and that SetLayout raises no dock action events.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.DockLib;
using Xunit;

namespace DockLib.Tests
{
    /// <summary>
    /// A form with a left window (containers A: items A1, A2; B: B1) and a bottom window (C: C1;
    /// D: D1, pinned), as the sample has; GetLayout and SetLayout round trips on it.
    /// </summary>
    public class LayoutTests : IDisposable
    {
        private Form MyForm;
        private DLDockManager MyManager;
        private DLDockWindow MyLeft, MyBottom;
        private DLDockContainer MyA, MyB, MyC, MyD;

        public LayoutTests()
        {
            LicenceDialog.CloseWhenShown();
            MyForm = new Form { ClientSize = new Size(800, 600) };
            // The manager gets the form as its parent before any container or window is created
            // against it.
            MyManager = new DLDockManager { Parent = MyForm };
            MyA = NewContainer("A", "A1", "A2");
            MyB = NewContainer("B", "B1");
            MyC = NewContainer("C", "C1");
            MyD = NewContainer("D", "D1");
            // The left window is added before the bottom one, and Describe lists controls in that
            // same collection order.
            MyLeft = NewWindow("Left", DockStyle.Left, DockOrientations.Vertical, MyA, MyB);
            MyBottom = NewWindow("Bottom", DockStyle.Bottom, DockOrientations.Horizontal, MyC, MyD);
            MyForm.Show();
            // D is pinned only after the form is shown, and DoEvents lets the layout this causes
            // settle before any test reads the arrangement.
            MyD.IsPinned = true;
            Application.DoEvents();
        }

        public void Dispose()
        {
            foreach (Form MyFloating in Application.OpenForms.OfType<FloatingForm>().ToArray())
                MyFloating.Close();
            MyForm.Close();
        }

        private DLDockContainer NewContainer(string MyName, params string[] MyItems)
        {
            DLDockContainer MyContainer = new DLDockContainer { Name = MyName, DockManager = MyManager };
            foreach (string MyItem in MyItems)
                MyContainer.Controls.Add(new DLDockItem { Name = MyItem, CaptionText = MyItem });
            return MyContainer;
        }

        private DLDockWindow NewWindow(string MyName, DockStyle MyDock, DockOrientations MyOrientation, params DLDockContainer[] MyContainers)
        {
            // The 200 by 150 size supplies the left window's width and the bottom window's height
            // once each is docked.
            DLDockWindow MyWindow = new DLDockWindow { Name = MyName, DockManager = MyManager, Dock = MyDock, DockOrientation = MyOrientation, Size = new Size(200, 150) };
            MyWindow.Controls.AddRange(MyContainers);
            MyForm.Controls.Add(MyWindow);
            return MyWindow;
        }

        /// <summary>
        /// The arrangement: the form's dock controls (windows, edge strips with their pinned
        /// containers) and the floating forms, each with name, dock and bounds (or hidden), in order.
        /// </summary>
        private string Describe()
        {
            StringBuilder MyText = new StringBuilder();
            Describe(MyForm, MyText);
            // Each floating container is described by its floating form's bounds followed by that
            // form's contents.
            foreach (Control MyFloating in MyManager.GetDockContainers(DockStates.Floating))
            {
                MyText.Append("Floating " + MyFloating.Parent.Bounds + " ");
                Describe(MyFloating.Parent, MyText);
            }
            return MyText.ToString();
        }

        private static void Describe(Control MyParent, StringBuilder MyText)
        {
            foreach (Control MyControl in MyParent.Controls)
            {
                // Only dock windows, containers, items and caption containers are written; any
                // other child control is skipped along with its children.
                if (!(MyControl is DLDockWindow || MyControl is DLDockContainer || MyControl is DLDockItem || MyControl is DLCaptionContainer))
                    continue;
                // A hidden control's bounds are not seen.
                MyText.Append(MyControl.Name + " " + MyControl.Dock + " " + (MyControl.Visible ? MyControl.Bounds.ToString() : "hidden") + " (");
                // The recursion nests children in parentheses, so a window named Left docked Left
                // reads as its name, "Left", its bounds or "hidden", then its containers inside "(
                // ... )".
                Describe(MyControl, MyText);
                MyText.Append(") ");
            }
        }

        /// <summary>
        /// Does the listed changes (comma separated) as the dock actions would.
        /// </summary>
        private void Change(string MyChanges)
        {
            // Empty entries are dropped, so an empty string makes no change at all, which is how
            // the theory's empty MyBefore works.
            foreach (string MyChange in MyChanges.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A name that matches no case changes nothing.
                switch (MyChange)
                {
                    case "Pin": MyA.IsPinned = true; break;
                    case "Unpin": MyD.IsPinned = false; break;
                    case "CloseItem": MyManager.CloseItem((DLDockItem)MyA.Controls[0]); break;
                    // B has one item, so closing it closes B's only item.
                    case "CloseContainer": MyManager.CloseItem((DLDockItem)MyB.Controls[0]); break;
                    case "Float": MyManager.FloatContainer(MyB, new Rectangle(300, 200, 250, 180)); break;
                    case "DockBack":
                        // B is detached from the manager's arrangement before it is added to
                        // another window.
                        MyManager.DetachContainer(MyB);
                        MyLeft.Controls.Add(MyB);
                        break;
                    case "Move":
                        MyManager.DetachContainer(MyB);
                        MyBottom.Controls.Add(MyB);
                        // Index 0 puts B first in the bottom window, ahead of C.
                        MyBottom.Controls.SetChildIndex(MyB, 0);
                        break;
                    case "DockBeside": DLDockDragger.Dock(MyB, MyC, CenterPopElement.Right); break;
                    case "DockInner": DLDockDragger.Dock(MyB, MyA, CenterPopElement.Inner); break;
                    case "ReorderTabs": DLDockDragger.MoveItem((DLDockItem)MyA.Controls[1], 0); break;
                    case "Select": MyA.SelectedItem = (DLDockItem)MyA.Controls[1]; break;
                    case "Resize":
                        MyLeft.ContainerSizeRatio = 0.4F;
                        MyLeft.Width = 320;
                        MyB.ContainerSizeRatio = 0.3F;
                        break;
                    case "Redock": MyLeft.Dock = DockStyle.Right; break;
                    case "NewItem": MyManager.AddDockItem(MyA, new DLDockItem { Name = "New" }); break;
                    case "NewContainer": MyManager.CreateDockContainer(DockLocations.Right); break;
                }
                // Pumping messages after each change lets the layout settle before the next change
                // and before Describe reads the bounds.
                Application.DoEvents();
            }
        }

        [Theory]
        [InlineData("", "Pin")]
        [InlineData("", "Unpin")]
        [InlineData("", "CloseItem")]
        [InlineData("", "CloseContainer")]
        [InlineData("", "Float")]
        [InlineData("", "Move")]
        [InlineData("", "DockBeside")]
        [InlineData("", "DockInner")]
        [InlineData("", "ReorderTabs")]
        [InlineData("", "Select")]
        [InlineData("", "Resize")]
        [InlineData("", "Redock")]
        [InlineData("", "NewItem")]
        [InlineData("", "NewContainer")]
        [InlineData("", "Pin,Float,ReorderTabs,CloseItem,Unpin")]
        [InlineData("Float", "DockBack")]
        [InlineData("Float,Pin,Select", "DockBack,Unpin,Pin,Move,CloseItem")]
        [InlineData("DockBeside", "Float,DockInner")]
        [InlineData("CloseItem,CloseContainer", "NewItem,Redock")]
        public void SetLayoutRestoresTheArrangementOfGetLayout(string MyBefore, string MyAfter)
        {
            // The arrangement text and the layout are both captured after MyBefore, so each
            // describes the same state.
            Change(MyBefore);
            string MyExpected = Describe();
            string MyLayout = MyManager.GetLayout();
            Change(MyAfter);
            MyManager.SetLayout(MyLayout);
            // SetLayout's result is given a chance to settle before it is described.
            Application.DoEvents();
            Assert.Equal(MyExpected, Describe());
        }

        [Fact]
        public void SetLayoutOfAnEmptyStringChangesNothing()
        {
            Change("Pin,Float");
            string MyExpected = Describe();
            // The arrangement after "Pin,Float" must be unchanged by an empty layout.
            MyManager.SetLayout(string.Empty);
            Assert.Equal(MyExpected, Describe());
        }

        [Fact]
        public void SetLayoutRaisesNoDockActionEvents()
        {
            // The layout is taken before the changes, and the counters are attached only after
            // them, so only events raised by SetLayout are counted.
            string MyLayout = MyManager.GetLayout();
            Change("Pin,Float,Unpin");
            int MyEvents = 0;
            MyManager.DockActionOccuring += delegate { MyEvents++; };
            MyManager.DockActionOccured += delegate { MyEvents++; };
            MyManager.SetLayout(MyLayout);
            Assert.Equal(0, MyEvents);
        }
    }
}
