using System;
using System.Drawing;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// One drag of a container by its header: a docked container is undocked into a floating
    /// form, which then follows the cursor. Over another container of the manager the docking
    /// cross shows, and the part of that container the drop would take is framed. Releasing on
    /// the cross docks the container there; elsewhere it stays floating. Every step goes through
    /// the manager's dock action events. The drag polls the cursor and buttons on a timer, as the
    /// container changes parent under the mouse and so loses any capture.
    /// </summary>
    internal class DLDockDragger
    {
        private DLDockContainer MyContainer;
        private DLDockManager MyManager;
        private Control MyOldParent;
        private int MyOldIndex;
        private DockStyle MyOldDock;
        private Size MyOldSize;
        private bool MyUnDocked;
        private FloatingForm MyForm;
        private Point MyOffset;
        private Timer MyTimer;
        private PopUpControlCenter MyHint;
        private Form MyHintForm, MyPreviewForm;

        internal DLDockDragger(DLDockContainer MyDragged)
        {
            MyContainer = MyDragged;
            MyManager = MyDragged.DockManager;
        }

        #region Dock actions

        /// <summary>
        /// UnDock: moves the container (unpinned first) into a new floating form at MyBounds
        /// (screen coordinates), remembering where it stood for a cancelled Float.
        /// </summary>
        internal bool UnDock(Rectangle MyBounds)
        {
            return MyManager.DoDockAction(MyContainer, DockActions.UnDock, delegate
            {
                MyContainer.IsPinned = false;
                MyOldParent = MyContainer.Parent;
                MyOldIndex = MyOldParent.Controls.GetChildIndex(MyContainer);
                MyOldDock = MyContainer.Dock;
                MyOldSize = MyContainer.Size;
                MyUnDocked = true;
                MyForm = MyManager.FloatContainer(MyContainer, MyBounds);
            });
        }

        /// <summary>
        /// Float, after UnDock: the container stays floating where it was dropped. Cancelled, it
        /// goes back to the parent, index, dock and size it had before the UnDock.
        /// </summary>
        internal bool Float()
        {
            // The container already floats: the action only confirms it.
            if (MyManager.DoDockAction(MyContainer, DockActions.Float, delegate { }))
                return true;
            MyManager.DetachContainer(MyContainer);
            MyOldParent.Controls.Add(MyContainer);
            MyOldParent.Controls.SetChildIndex(MyContainer, MyOldIndex);
            MyContainer.Dock = MyOldDock;
            MyContainer.Size = MyOldSize;
            DLDockWindow MyOldWindow = MyOldParent as DLDockWindow;
            if (MyOldWindow != null)
            {
                MyOldWindow.SetMainContainerVisibility(true, MyOldWindow);
                MyOldWindow.TopWindow.CalculatePinLayout(MyOldWindow.TopWindow, MyOldWindow.TopWindow.Size);
            }
            return false;
        }

        /// <summary>
        /// Dock: on an arm, MyDragged stands on that side of MyTarget, both in a new dock window
        /// that takes MyTarget's place; on the centre (Inner), MyDragged's items join MyTarget as
        /// tabs, the last one selected, and the emptied MyDragged is taken out.
        /// </summary>
        internal static bool Dock(DLDockContainer MyDragged, DLDockContainer MyTarget, CenterPopElement MyElement)
        {
            DLDockManager MyManager = MyTarget.DockManager;
            return MyManager.DoDockAction(MyDragged, DockActions.Dock, delegate
            {
                if (MyElement == CenterPopElement.Inner)
                {
                    DLDockItem MyItem = null;
                    while (MyDragged.Controls.Count > 0)
                    {
                        MyItem = (DLDockItem)MyDragged.Controls[0];
                        MyTarget.Controls.Add(MyItem);
                    }
                    MyTarget.SelectedItem = MyItem;
                    MyManager.DetachContainer(MyDragged);
                    return;
                }
                MyManager.DetachContainer(MyDragged);
                DockStyle MySide = MyElement == CenterPopElement.Left ? DockStyle.Left : MyElement == CenterPopElement.Right ? DockStyle.Right :
                    MyElement == CenterPopElement.Top ? DockStyle.Top : DockStyle.Bottom;
                Control MyParent = MyTarget.Parent;
                int MyIndex = MyParent.Controls.GetChildIndex(MyTarget);
                DLDockWindow MyWindow = new DLDockWindow();
                MyWindow.DockManager = MyManager;
                MyWindow.DockOrientation = MySide == DockStyle.Left || MySide == DockStyle.Right ? DockOrientations.Horizontal : DockOrientations.Vertical;
                MyWindow.Dock = MyTarget.Dock;
                MyWindow.AlternateDockStyle = MyTarget.AlternateDockStyle;
                MyWindow.ContainerSizeRatio = MyTarget.ContainerSizeRatio;
                MyWindow.Size = MyTarget.Size;
                MyWindow.Controls.Add(MyTarget);
                MyParent.Controls.Add(MyWindow);
                MyParent.Controls.SetChildIndex(MyWindow, MyIndex);
                MyTarget.Dock = DockStyle.Fill;
                MyDragged.Dock = MySide;
                MyDragged.AlternateDockStyle = MySide;
                MyDragged.ContainerSizeRatio = 0.5F;
                MyWindow.Controls.Add(MyDragged);
                MyWindow.TopWindow.CalculatePinLayout(MyWindow.TopWindow, MyWindow.TopWindow.Size);
            });
        }

        /// <summary>
        /// CaptionReorder: moves the item's tab to MyIndex in its container, the other tabs
        /// keeping their order.
        /// </summary>
        internal static bool MoveItem(DLDockItem MyItem, int MyIndex)
        {
            DLDockContainer MyParent = (DLDockContainer)MyItem.Parent;
            return MyParent.DockManager.DoDockAction(MyItem, DockActions.CaptionReorder, delegate
            {
                MyParent.Controls.SetChildIndex(MyItem, MyIndex);
                MyParent.RefreshCaptions();
            });
        }

        #endregion

        #region Mouse drag

        /// <summary>
        /// Starts the drag, MyGrab being the pressed point in the container: a docked container
        /// is undocked first, into a form placed so that point stays under the cursor.
        /// </summary>
        internal void Start(Point MyGrab)
        {
            MyForm = MyContainer.Parent as FloatingForm;
            if (MyForm == null)
            {
                Point MyOrigin = new Point(Cursor.Position.X - MyGrab.X, Cursor.Position.Y - MyGrab.Y);
                if (!UnDock(new Rectangle(MyOrigin, MyContainer.Size)))
                    return;
                // The form's frame pushes the container right and down: the form moves back by as
                // much, so the grab point stays under the cursor.
                Point MyClient = MyContainer.PointToScreen(Point.Empty);
                MyForm.Location = new Point(MyForm.Left + MyOrigin.X - MyClient.X, MyForm.Top + MyOrigin.Y - MyClient.Y);
            }
            MyOffset = new Point(Cursor.Position.X - MyForm.Left, Cursor.Position.Y - MyForm.Top);
            MyHint = new PopUpControlCenter();
            MyHintForm = CreateHintForm(MyHint.Region);
            MyHintForm.Controls.Add(MyHint);
            MyPreviewForm = CreateHintForm(null);
            MyPreviewForm.BackColor = SystemColors.Highlight;
            MyTimer = new Timer();
            MyTimer.Interval = 15;
            MyTimer.Tick += Timer_Tick;
            MyTimer.Start();
        }

        /// <summary>
        /// A borderless, top-most form outside the task bar, for the cross or the preview frame.
        /// </summary>
        private static Form CreateHintForm(Region MyRegion)
        {
            Form MyHintForm = new Form();
            MyHintForm.FormBorderStyle = FormBorderStyle.None;
            MyHintForm.TopMost = true;
            MyHintForm.ShowInTaskbar = false;
            MyHintForm.StartPosition = FormStartPosition.Manual;
            MyHintForm.Size = new Size(88, 88);
            MyHintForm.Region = MyRegion;
            return MyHintForm;
        }

        /// <summary>
        /// The visible container of the manager under MyPoint (screen), other than the dragged
        /// one, or null.
        /// </summary>
        private DLDockContainer FindTarget(Point MyPoint)
        {
            foreach (DLDockContainer MyTarget in MyManager.MyDockContainers)
            {
                if (MyTarget != MyContainer && MyTarget.Parent != null && MyTarget.Visible && !MyTarget.IsPinned && MyTarget.FindForm() != MyForm
                    && MyTarget.RectangleToScreen(MyTarget.ClientRectangle).Contains(MyPoint))
                    return MyTarget;
            }
            return null;
        }

        /// <summary>
        /// Each tick the form follows the cursor and the cross and preview follow the container
        /// under it; a released button drops.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if ((Control.MouseButtons & MouseButtons.Left) == 0)
            {
                Drop();
                return;
            }
            Point MyCursor = Cursor.Position;
            MyForm.Location = new Point(MyCursor.X - MyOffset.X, MyCursor.Y - MyOffset.Y);
            DLDockContainer MyTarget = FindTarget(MyCursor);
            if (MyTarget != MyHint.OverDockContainer)
            {
                MyHint.OverDockContainer = MyTarget;
                if (MyTarget != null)
                {
                    Rectangle MyRectangle = MyTarget.RectangleToScreen(MyTarget.ClientRectangle);
                    MyHintForm.Location = new Point(MyRectangle.X + MyRectangle.Width / 2 - 44, MyRectangle.Y + MyRectangle.Height / 2 - 44);
                }
                MyHintForm.Visible = MyTarget != null;
            }
            if (MyTarget == null || !MyHint.IsSelected())
            {
                MyPreviewForm.Visible = false;
                return;
            }
            MyHint.CalculateElementPosition();
            Rectangle MyPreview = MyHint.GetPopRectangle(MyTarget.RectangleToScreen(MyTarget.ClientRectangle));
            if (MyHint.Element == CenterPopElement.None || MyPreview.IsEmpty)
            {
                MyPreviewForm.Visible = false;
                return;
            }
            if (MyPreviewForm.Bounds != MyPreview)
            {
                // Hidden while it changes, so no part of the old frame stays drawn.
                MyPreviewForm.Visible = false;
                MyPreviewForm.Bounds = MyPreview;
                Region MyFrame = new Region(new Rectangle(Point.Empty, MyPreview.Size));
                MyFrame.Exclude(new Rectangle(4, 4, MyPreview.Width - 8, MyPreview.Height - 8));
                MyPreviewForm.Region = MyFrame;
            }
            MyPreviewForm.Visible = true;
        }

        /// <summary>
        /// Ends the drag: on the cross the container docks there (a cancel leaves it floating);
        /// elsewhere a container undocked by this drag floats.
        /// </summary>
        private void Drop()
        {
            MyTimer.Dispose();
            DLDockContainer MyTarget = MyHint.OverDockContainer;
            if (MyTarget != null)
            {
                MyHint.CalculateElementPosition();
            }
            bool MyOnCross = MyTarget != null && MyHint.IsSelected() && MyHint.Element != CenterPopElement.None;
            CenterPopElement MyElement = MyHint.Element;
            MyHintForm.Dispose();
            MyPreviewForm.Dispose();
            if (MyOnCross)
                Dock(MyContainer, MyTarget, MyElement);
            else if (MyUnDocked)
                Float();
        }

        #endregion
    }
}
