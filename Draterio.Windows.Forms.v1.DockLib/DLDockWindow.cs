using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// Docked at an edge of the dock manager's parent, or inside another dock window, it holds
    /// DLDockContainers (and nested dock windows): Vertical stacks them, Horizontal sets them side
    /// by side. The first of them fills what the others leave; each other one stands at its
    /// AlternateDockStyle with its ContainerSizeRatio share of the window. The Padding strip on the
    /// side facing the rest of the parent is the splitter that resizes the window.
    /// </summary>
    [ToolboxItem(true), LicenseProvider(typeof(DORTENOR1LicenseProvider))]
    public class DLDockWindow : ScrollableControl
    {
        internal const int SplitterWidth = 3;

        protected DockStyle PAlternateDockStyle = DockStyle.None;
        protected float PContainerSizeRatio = 0.25F;
        protected DLDockManager PDockManager;
        protected DockOrientations PDockOrientation = DockOrientations.Vertical;
        protected string PGuid = System.Guid.NewGuid().ToString();
        private bool MySplitting;
        private Point MySplitStart;
        private Size MySplitStartSize;

        public DLDockWindow()
        {
            DORTENOR1LicenseProvider.CheckLicense(typeof(DLDockWindow), this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #region Own Properties

        [Description("Indicates the side the window stands on when it is not the one that fills its parent."), DefaultValue(DockStyle.None)]
        public DockStyle AlternateDockStyle
        {
            get { return PAlternateDockStyle; }
            set { PAlternateDockStyle = value; }
        }

        [Description("Indicates the share of its parent the window takes along the side it is docked to."), DefaultValue(0.25F)]
        public float ContainerSizeRatio
        {
            get { return PContainerSizeRatio; }
            set { PContainerSizeRatio = value; }
        }

        [Description("Indicates the DLDockManager that manages the window."), DefaultValue(null)]
        public DLDockManager DockManager
        {
            get { return PDockManager; }
            set
            {
                PDockManager = value;
                if (PDockManager != null)
                {
                    PDockManager.RegisterControl(this);
                }
            }
        }

        [Description("Indicates how the containers of the window stand: Vertical stacks them, Horizontal sets them side by side."), DefaultValue(DockOrientations.Vertical)]
        public DockOrientations DockOrientation
        {
            get { return PDockOrientation; }
            set
            {
                PDockOrientation = value;
                CalculatePinLayout(this, Size);
            }
        }

        [Description("Indicates the unique identifier of the window in a saved layout.")]
        public string Guid
        {
            get { return PGuid; }
            set { PGuid = value; }
        }

        #endregion

        /// <summary>
        /// Shows MyWindow while MyVisible is set or any container stands docked in it (directly or
        /// in a nested window), else hides it; the windows it is nested in follow.
        /// </summary>
        public void SetMainContainerVisibility(bool MyVisible, DLDockWindow MyWindow)
        {
            MyWindow.Visible = MyVisible || MyWindow.HasDockedContainer();
            if (MyWindow.Parent is DLDockWindow)
            {
                SetMainContainerVisibility(MyVisible, (DLDockWindow)MyWindow.Parent);
            }
        }

        private bool HasDockedContainer()
        {
            foreach (Control MyControl in Controls)
            {
                if (MyControl is DLDockContainer || (MyControl is DLDockWindow && ((DLDockWindow)MyControl).HasDockedContainer()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Lays out MyWindow's containers and nested windows for MySize, as after a pin, unpin,
        /// close or dock changed them: the first fills, each other one stands at its
        /// AlternateDockStyle (else at the bottom or right, by the window's orientation) with its
        /// ContainerSizeRatio share of MySize. Nested windows are laid out the same way.
        /// </summary>
        public void CalculatePinLayout(DLDockWindow MyWindow, Size MySize)
        {
            bool MyFirst = true;
            foreach (Control MyControl in MyWindow.Controls)
            {
                DLDockContainer MyContainer = MyControl as DLDockContainer;
                DLDockWindow MyNestedWindow = MyControl as DLDockWindow;
                if (MyContainer == null && MyNestedWindow == null)
                    continue;
                if (MyFirst)
                {
                    MyControl.Dock = DockStyle.Fill;
                    MyFirst = false;
                }
                else
                {
                    DockStyle MyDock = MyContainer != null ? MyContainer.AlternateDockStyle : MyNestedWindow.AlternateDockStyle;
                    float MyRatio = MyContainer != null ? MyContainer.ContainerSizeRatio : MyNestedWindow.ContainerSizeRatio;
                    if (MyDock == DockStyle.Fill || MyDock == DockStyle.None)
                        MyDock = MyWindow.DockOrientation == DockOrientations.Vertical ? DockStyle.Bottom : DockStyle.Right;
                    MyControl.Dock = MyDock;
                    if (MyDock == DockStyle.Top || MyDock == DockStyle.Bottom)
                        MyControl.Height = (int)(MyRatio * MySize.Height);
                    else
                        MyControl.Width = (int)(MyRatio * MySize.Width);
                }
                if (MyNestedWindow != null)
                {
                    CalculatePinLayout(MyNestedWindow, MyNestedWindow.Size);
                }
            }
        }

        /// <summary>
        /// The outermost dock window this one stands in (itself when it is not nested): its edge
        /// is the edge of all it holds, and its layout lays out all of them.
        /// </summary>
        internal DLDockWindow TopWindow
        {
            get { return Parent is DLDockWindow ? ((DLDockWindow)Parent).TopWindow : this; }
        }

        /// <summary>
        /// Gives the window its ContainerSizeRatio share of its parent's client area, as the dock
        /// manager asks when the parent resizes.
        /// </summary>
        internal void ApplySizeRatio()
        {
            if (Parent == null)
                return;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                Width = (int)(PContainerSizeRatio * Parent.ClientSize.Width);
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                Height = (int)(PContainerSizeRatio * Parent.ClientSize.Height);
        }

        /// <summary>
        /// The splitter sits on the side facing the rest of the parent: right of a Left window,
        /// above a Bottom one.
        /// </summary>
        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            if (Dock != DockStyle.Fill && Dock != DockStyle.None)
            {
                PAlternateDockStyle = Dock;
            }
            Padding = new Padding(Dock == DockStyle.Right ? SplitterWidth : 0, Dock == DockStyle.Bottom ? SplitterWidth : 0,
                Dock == DockStyle.Left ? SplitterWidth : 0, Dock == DockStyle.Top ? SplitterWidth : 0);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CalculatePinLayout(this, Size);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            CalculatePinLayout(this, Size);
        }

        #region Splitter

        private bool IsOverSplitter(Point MyPoint)
        {
            return ClientRectangle.Contains(MyPoint) && !new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical).Contains(MyPoint);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && IsOverSplitter(e.Location))
            {
                MySplitting = true;
                MySplitStart = Cursor.Position;
                MySplitStartSize = Size;
                Capture = true;
            }
        }

        /// <summary>
        /// Dragging the splitter resizes the window, keeping 30 px of it and of its parent, and
        /// records its new share of the parent.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MySplitting && Parent != null)
            {
                Point MyDelta = new Point(Cursor.Position.X - MySplitStart.X, Cursor.Position.Y - MySplitStart.Y);
                switch (Dock)
                {
                    case DockStyle.Left:
                    case DockStyle.Right:
                        Width = Math.Max(30, Math.Min(Parent.ClientSize.Width - 30, MySplitStartSize.Width + (Dock == DockStyle.Left ? MyDelta.X : -MyDelta.X)));
                        PContainerSizeRatio = (float)Width / Parent.ClientSize.Width;
                        break;
                    case DockStyle.Top:
                    case DockStyle.Bottom:
                        Height = Math.Max(30, Math.Min(Parent.ClientSize.Height - 30, MySplitStartSize.Height + (Dock == DockStyle.Top ? MyDelta.Y : -MyDelta.Y)));
                        PContainerSizeRatio = (float)Height / Parent.ClientSize.Height;
                        break;
                }
            }
            else
            {
                Cursor = !IsOverSplitter(e.Location) ? Cursors.Default : (Dock == DockStyle.Left || Dock == DockStyle.Right) ? Cursors.VSplit : Cursors.HSplit;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MySplitting = false;
            Capture = false;
        }

        #endregion
    }
}
