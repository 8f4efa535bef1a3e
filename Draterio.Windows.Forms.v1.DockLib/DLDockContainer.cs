/*
 * A tabbed docking pane whose child controls are DLDockItems, each docked Fill, so that the
 * recomputed Padding alone decides where the visible item sits. Padding is derived from the
 * splitter, the 1 px frame, the header height and the tab strip height, and is recomputed whenever
 * the size, the dock side or the style changes. Painting and all size metrics come from
 * ContainerStyle, which is the manager's style when there is one and a private default otherwise.
 * Mouse input is split among splitter resizing, header drags that start a DLDockDragger, tab
 * selection and reordering, and pin or close clicks routed through DLDockManager.DoDockAction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.Common;
using Draterio.Windows.Forms.v1.DockLib.Properties;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// Holds DLDockItems as tabs, only the selected one shown. Its Padding holds, inside a 1 px
    /// frame, the header on top (the selected item's HeaderText, else its CaptionText, with its
    /// pin and close buttons), the tab strip at the bottom, and on the side facing its sibling
    /// the splitter that resizes it. Pinned, it stands as captions in the edge strip of its
    /// window's edge and slides out from there.
    /// </summary>
    [ToolboxItem(true), LicenseProvider(typeof(DORTENOR1LicenseProvider))]
    public class DLDockContainer : ScrollableControl, IRefreshable
    {
        /// <summary>
        /// None stands for no button under the mouse and no button held down.
        /// </summary>
        internal enum HeaderButtons { None, Pin, Close }

        /// <summary>
        /// Overwritten by OnDockChanged each time the container is docked to a side.
        /// </summary>
        protected DockStyle PAlternateDockStyle = DockStyle.None;
        /// <summary>
        /// Updated by ResizeBySplitter: 150 px of a 600 px parent gives 0.25.
        /// </summary>
        protected float PContainerSizeRatio = 0.5F;
        protected DLDockManager PDockManager;
        protected DockOrientations PDockOrientation = DockOrientations.Horizontal;
        /// <summary>
        /// Each new container gets a fresh identifier; a loaded layout can set it back through
        /// Guid.
        /// </summary>
        protected string PGuid = System.Guid.NewGuid().ToString();
        protected DLDockItem PSelectedItem;
        protected bool PIsPinned;
        /// <summary>
        /// The container's share of its parent when it was pinned, recorded by DLCaptionContainer.
        /// </summary>
        internal float MyParentSizeRatio;
        /// <summary>
        /// Used by ContainerStyle when there is no manager or the manager has no
        /// DockContainerStyle.
        /// </summary>
        private DLDockContainerStyle MyDefaultStyle = new DLDockContainerStyle();
        /// <summary>
        /// The timer calls Invalidate on each toggle, so every flash step repaints the header.
        /// </summary>
        private DLFlashTimer MyFlashTimer;
        /// <summary>
        /// The pressed button is drawn pressed even while the mouse is over another one
        /// (GetButtonState).
        /// </summary>
        private HeaderButtons MyHoverButton, MyPressedButton;
        private DLDockItem MyHoverItem;
        /// <summary>
        /// The tab pressed, moved to the tab it is released over.
        /// </summary>
        private DLDockItem MyPressedItem;
        /// <summary>
        /// Set only for a press on the header outside its buttons; OnMouseMove turns it into a
        /// drag.
        /// </summary>
        private bool MyHeaderPressed;
        private Point MyHeaderPressPoint;
        /// <summary>
        /// The screen cursor position and size at the press. ResizeBySplitter always works from
        /// these, not from the previous move, so rounding never accumulates.
        /// </summary>
        private bool MySplitting;
        private Point MySplitStart;
        private Size MySplitStartSize;

        public DLDockContainer()
        {
            // The license check runs before any other setup.
            DORTENOR1LicenseProvider.CheckLicense(typeof(DLDockContainer), this);
            // ResizeRedraw is needed because the frame, header and tabs all depend on the current
            // size.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            MyFlashTimer = new DLFlashTimer(Invalidate);
            // Sets Padding from the start, so the first item added already fills the right area.
            UpdatePadding();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The flash timer is disposed only on an explicit Dispose, not from a finalizer.
                MyFlashTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Own Properties

        [Description("Indicates the side the container stands on when it is not the one that fills its window."), DefaultValue(DockStyle.None)]
        public DockStyle AlternateDockStyle
        {
            get { return PAlternateDockStyle; }
            // The setter only stores the value; a later dock to a side replaces it.
            set { PAlternateDockStyle = value; }
        }

        [Description("Indicates the share of its window the container takes when it does not fill it."), DefaultValue(0.5F)]
        public float ContainerSizeRatio
        {
            get { return PContainerSizeRatio; }
            set { PContainerSizeRatio = value; }
        }

        [Description("Indicates the DLDockManager that manages the container."), DefaultValue(null)]
        public DLDockManager DockManager
        {
            get { return PDockManager; }
            set
            {
                // Registers the container and each item it already holds. Items added later are
                // registered in OnControlAdded.
                PDockManager = value;
                if (PDockManager != null)
                {
                    PDockManager.RegisterControl(this);
                    foreach (Control MyControl in Controls)
                    {
                        PDockManager.RegisterControl(MyControl);
                    }
                }
                // The manager may bring a different style with other header and tab heights, so
                // the padding is recomputed as well.
                DoRefresh();
            }
        }

        [Description("Indicates the orientation the container was laid out in."), DefaultValue(DockOrientations.Horizontal)]
        public DockOrientations DockOrientation
        {
            get { return PDockOrientation; }
            set { PDockOrientation = value; }
        }

        [Description("Indicates the unique identifier of the container in a saved layout.")]
        public string Guid
        {
            get { return PGuid; }
            set { PGuid = value; }
        }

        /// <summary>
        /// The item shown; the others stay hidden behind their tabs.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DLDockItem SelectedItem
        {
            get { return PSelectedItem; }
            set
            {
                // The value is not checked against Controls; null or a foreign control hides every
                // item.
                PSelectedItem = value;
                foreach (Control MyControl in Controls)
                {
                    MyControl.Visible = MyControl == value;
                }
                RefreshCaptions();
            }
        }

        /// <summary>
        /// True moves the container into the edge strip of its window's edge (DLCaptionContainer.
        /// AddItem), false brings it back (RemoveItem). Both of those set IsPinned themselves, which
        /// then finds it already set. A container outside a dock window cannot be pinned.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsPinned
        {
            get { return PIsPinned; }
            set
            {
                // Returns early when nothing changes, which is what makes the nested set from
                // AddItem or RemoveItem harmless.
                if (PIsPinned == value || PDockManager == null)
                    return;
                // The container moves away from under the mouse, which then never leaves its buttons.
                MyHoverButton = HeaderButtons.None;
                if (value)
                {
                    // Pinning needs a DLDockWindow parent, its TopWindow and the manager's caption
                    // container for that window's Dock side. If any of these is missing, it
                    // returns with IsPinned still false.
                    DLDockWindow MyWindow = Parent as DLDockWindow;
                    DLDockWindow MyTopWindow = MyWindow == null ? null : MyWindow.TopWindow;
                    DLCaptionContainer MyCaptionContainer = MyTopWindow == null ? null : PDockManager.GetCaptionContainer(MyTopWindow.Dock);
                    if (MyCaptionContainer == null)
                        return;
                    // Set before AddItem, so the caption container's own set of IsPinned finds it
                    // already true.
                    PIsPinned = true;
                    MyCaptionContainer.AddItem(this);
                    // Hidden in the strip until it slides out.
                    Visible = false;
                    MyTopWindow.CalculatePinLayout(MyTopWindow, MyTopWindow.Size);
                    MyWindow.SetMainContainerVisibility(false, MyWindow);
                }
                else
                {
                    // Cleared before RemoveItem for the same reason as on pinning.
                    PIsPinned = false;
                    // When no caption container holds it, the container is just shown again.
                    DLCaptionContainer MyCaptionContainer = PDockManager.FindCaptionContainer(this);
                    if (MyCaptionContainer != null)
                    {
                        MyCaptionContainer.RemoveItem(this);
                    }
                    Visible = true;
                }
                DoRefresh();
            }
        }

        /// <summary>
        /// True during the on half of a flash: the header is then drawn as Flashing.
        /// </summary>
        [Browsable(false)]
        public bool IsFlashing
        {
            // Reflects the timer's current half, so it is false once the flash count has run out.
            get { return MyFlashTimer.IsOn; }
        }

        /// <summary>
        /// Flashes the container's header: it toggles count times, interval ms apart, and is
        /// then drawn as before.
        /// </summary>
        public void Flash(int count, int interval)
        {
            MyFlashTimer.Flash(count, interval);
        }

        #endregion

        #region Style and layout

        internal DLDockContainerStyle ContainerStyle
        {
            get { return PDockManager != null && PDockManager.DockContainerStyle != null ? PDockManager.DockContainerStyle : MyDefaultStyle; }
        }

        public void DoRefresh()
        {
            // Padding comes first, because the header and tab rectangles drawn next use the same
            // heights.
            UpdatePadding();
            RefreshCaptions();
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            // Repaints only the given area; the padding is left as it is.
            Invalidate(RefreshRactangle);
        }

        /// <summary>
        /// Repaints the header and tabs, and the edge strips while the container is pinned.
        /// </summary>
        internal void RefreshCaptions()
        {
            Invalidate();
            // While pinned, its captions are drawn in the edge strips too, so those are repainted
            // as well.
            if (PIsPinned && PDockManager != null)
            {
                PDockManager.RefreshCaptionContainers();
            }
        }

        /// <summary>
        /// The height of the tab strip, which is also the thickness of an edge strip.
        /// </summary>
        internal int CalculateCaptionAreaHeight()
        {
            return ContainerStyle.GetCaptionAreaHeight();
        }

        private Rectangle GetSplitterRectangle()
        {
            // The splitter lies on the side that faces the rest of the window: a Bottom-docked
            // container has it along its top edge. Fill and None get an empty rectangle and
            // therefore no splitter.
            switch (Dock)
            {
                case DockStyle.Bottom:
                    return new Rectangle(0, 0, Width, DLDockWindow.SplitterWidth);
                case DockStyle.Top:
                    return new Rectangle(0, Height - DLDockWindow.SplitterWidth, Width, DLDockWindow.SplitterWidth);
                case DockStyle.Right:
                    return new Rectangle(0, 0, DLDockWindow.SplitterWidth, Height);
                case DockStyle.Left:
                    return new Rectangle(Width - DLDockWindow.SplitterWidth, 0, DLDockWindow.SplitterWidth, Height);
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// The client area less the splitter: the 1 px frame runs along its edge.
        /// </summary>
        private Rectangle GetFrameRectangle()
        {
            Rectangle MySplitter = GetSplitterRectangle();
            Rectangle MyFrame = ClientRectangle;
            // Example: docked Bottom at 100 px height with splitter height s, the frame starts at
            // Y = s and is 100 - s high.
            switch (Dock)
            {
                case DockStyle.Bottom:
                    MyFrame.Y += MySplitter.Height;
                    MyFrame.Height -= MySplitter.Height;
                    break;
                case DockStyle.Top:
                    MyFrame.Height -= MySplitter.Height;
                    break;
                case DockStyle.Right:
                    MyFrame.X += MySplitter.Width;
                    MyFrame.Width -= MySplitter.Width;
                    break;
                case DockStyle.Left:
                    MyFrame.Width -= MySplitter.Width;
                    break;
            }
            return MyFrame;
        }

        private void UpdatePadding()
        {
            Rectangle MyFrame = GetFrameRectangle();
            // Each side is the gap between the frame and the client edge, plus 1 px of frame line,
            // plus the header on top and the tab strip at the bottom. Example: docked Left, 200
            // wide, splitter s: frame.Right is 200 - s, so the right padding is s + 1.
            Padding MyPadding = new Padding(MyFrame.X + 1, MyFrame.Y + ContainerStyle.GetHeaderHeight(),
                Width - MyFrame.Right + 1, Height - MyFrame.Bottom + CalculateCaptionAreaHeight());
            // Assigning Padding triggers a relayout, so it is assigned only when the value really
            // changes.
            if (MyPadding != Padding)
                Padding = MyPadding;
        }

        private Rectangle GetHeaderRectangle()
        {
            Rectangle MyFrame = GetFrameRectangle();
            // Starts inside the frame line; the header height includes the top frame line, hence
            // the - 1.
            return new Rectangle(MyFrame.X + 1, MyFrame.Y + 1, MyFrame.Width - 2, ContainerStyle.GetHeaderHeight() - 1);
        }

        private Rectangle GetCaptionAreaRectangle()
        {
            Rectangle MyFrame = GetFrameRectangle();
            // Sits at the bottom of the frame, one row short so that the frame's bottom line stays
            // visible.
            return new Rectangle(MyFrame.X + 1, MyFrame.Bottom - CalculateCaptionAreaHeight(), MyFrame.Width - 2, CalculateCaptionAreaHeight() - 1);
        }

        /// <summary>
        /// The header buttons, right-aligned: close outermost, pin left of it. A hidden button
        /// has an empty rectangle. A floating container cannot be pinned, so it shows no pin.
        /// </summary>
        internal Rectangle GetButtonRectangle(HeaderButtons MyButton)
        {
            // Hidden buttons keep the layout consistent: without close, the pin moves into close's
            // place.
            bool MyShowClose = PSelectedItem != null && PSelectedItem.ShowClose;
            bool MyShowPin = PSelectedItem != null && PSelectedItem.ShowPin && !(Parent is FloatingForm);
            Rectangle MyHeader = GetHeaderRectangle();
            // Example: a 20 px header gives 16 px square buttons, with close at Right - 18 and the
            // pin at Right - 36.
            int MySize = MyHeader.Height - 4;
            Rectangle MyRectangle = new Rectangle(MyHeader.Right - 2 - MySize, MyHeader.Y + (MyHeader.Height - MySize) / 2, MySize, MySize);
            if (MyButton == HeaderButtons.Close)
                return MyShowClose ? MyRectangle : Rectangle.Empty;
            if (MyShowClose)
                MyRectangle.X -= MySize + 2;
            return MyShowPin ? MyRectangle : Rectangle.Empty;
        }

        /// <summary>
        /// The tab of MyItem at its natural size: tabs stand left to right in the order of the
        /// items, from 2 px into the tab strip.
        /// </summary>
        internal Rectangle GetCaptionRectangle(Graphics g, DLDockItem MyItem)
        {
            // Widths add up from MeasureCaption, so a tab's place depends on every tab before it.
            // An item not in Controls gets Empty.
            Rectangle MyArea = GetCaptionAreaRectangle();
            int MyX = MyArea.X + 2;
            foreach (DLDockItem MyControl in Controls)
            {
                Size MySize = ContainerStyle.MeasureCaption(g, MyControl);
                if (MyControl == MyItem)
                    return new Rectangle(new Point(MyX, MyArea.Y), MySize);
                MyX += MySize.Width;
            }
            return Rectangle.Empty;
        }

        private DLDockItem GetItemAt(Point MyPoint)
        {
            // A temporary Graphics is used only for measuring and is disposed here; the first tab
            // that contains the point wins.
            using (Graphics g = CreateGraphics())
            {
                foreach (DLDockItem MyItem in Controls)
                {
                    if (GetCaptionRectangle(g, MyItem).Contains(MyPoint))
                        return MyItem;
                }
            }
            return null;
        }

        private HeaderButtons GetButtonAt(Point MyPoint)
        {
            // Close is tested first. Hidden buttons have empty rectangles, which contain no point.
            if (GetButtonRectangle(HeaderButtons.Close).Contains(MyPoint))
                return HeaderButtons.Close;
            if (GetButtonRectangle(HeaderButtons.Pin).Contains(MyPoint))
                return HeaderButtons.Pin;
            return HeaderButtons.None;
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            // Fill and None leave AlternateDockStyle at the last side the container stood on.
            if (Dock != DockStyle.Fill && Dock != DockStyle.None)
            {
                PAlternateDockStyle = Dock;
            }
            UpdatePadding();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdatePadding();
        }

        #endregion

        #region Items

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Every added control fills the padded area, so the padding alone positions it.
            e.Control.Dock = DockStyle.Fill;
            if (PDockManager != null)
            {
                PDockManager.RegisterControl(e.Control);
            }
            // The first item becomes selected; later ones start hidden behind their tabs. The cast
            // assumes the child is a DLDockItem.
            if (PSelectedItem == null)
                SelectedItem = (DLDockItem)e.Control;
            else
                e.Control.Visible = false;
            RefreshCaptions();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // Removing the selected item selects the first one remaining, or none when the
            // container is empty.
            if (e.Control == PSelectedItem)
            {
                SelectedItem = Controls.Count > 0 ? (DLDockItem)Controls[0] : null;
            }
            RefreshCaptions();
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DLDockContainerStyle MyStyle = ContainerStyle;
            Rectangle MyFrame = GetFrameRectangle();
            MyStyle.DrawBorder(e.Graphics, MyFrame);

            Rectangle MyHeader = GetHeaderRectangle();
            Rectangle MyPin = GetButtonRectangle(HeaderButtons.Pin);
            Rectangle MyClose = GetButtonRectangle(HeaderButtons.Close);
            // The width from the leftmost visible button to the header's right edge, so the header
            // text stops short of the buttons. Example: header right 200, pin at 164 gives 36; no
            // buttons give 0.
            int MyButtonsWidth = MyHeader.Right - (MyPin.IsEmpty ? (MyClose.IsEmpty ? MyHeader.Right : MyClose.X) : MyPin.X);
            // HeaderText wins when it is non-empty, otherwise the tab's CaptionText is shown.
            string MyHeaderText = PSelectedItem == null ? string.Empty : (PSelectedItem.HeaderText.Length > 0 ? PSelectedItem.HeaderText : PSelectedItem.CaptionText);
            // ContainsFocus decides whether the header is drawn as active.
            MyStyle.DrawHeader(e.Graphics, MyHeader, MyButtonsWidth, MyHeaderText, ContainsFocus, MyFlashTimer.IsOn);
            if (!MyPin.IsEmpty)
                MyStyle.DrawHeaderButton(e.Graphics, MyPin, PIsPinned ? Resources.UnPin : Resources.Pin, GetButtonState(HeaderButtons.Pin));
            if (!MyClose.IsEmpty)
                MyStyle.DrawHeaderButton(e.Graphics, MyClose, Resources.Close, GetButtonState(HeaderButtons.Close));

            Rectangle MyArea = GetCaptionAreaRectangle();
            MyStyle.DrawCaptionAreaBackground(e.Graphics, MyArea);
            // Tabs wider than the strip are cut off at its edge instead of drawing over the frame.
            e.Graphics.SetClip(MyArea);
            foreach (DLDockItem MyItem in Controls)
            {
                // Priority order: flashing, then selected (drawn Pressed), then hover, then
                // normal.
                ControlStates MyState = MyItem.IsFlashing ? ControlStates.Flashing : MyItem == PSelectedItem ? ControlStates.Pressed : MyItem == MyHoverItem ? ControlStates.Hover : ControlStates.Normal;
                MyStyle.DrawCaption(e.Graphics, GetCaptionRectangle(e.Graphics, MyItem), MyItem, MyState, true);
            }
            e.Graphics.ResetClip();
        }

        private ControlStates GetButtonState(HeaderButtons MyButton)
        {
            if (MyPressedButton == MyButton)
                return ControlStates.Pressed;
            return MyHoverButton == MyButton ? ControlStates.Hover : ControlStates.Normal;
        }

        /// <summary>
        /// The header look depends on ContainsFocus, so both entering and leaving focus repaint it.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button interacts with the container.
            if (e.Button != MouseButtons.Left)
                return;
            // The splitter takes precedence over everything else. Capture keeps the mouse moves
            // coming while the cursor leaves the control.
            if (GetSplitterRectangle().Contains(e.Location))
            {
                MySplitting = true;
                MySplitStart = Cursor.Position;
                MySplitStartSize = Size;
                Capture = true;
                return;
            }
            // A press on a button is never also a header press, so the buttons cannot start a
            // drag.
            MyPressedButton = GetButtonAt(e.Location);
            MyHeaderPressed = MyPressedButton == HeaderButtons.None && GetHeaderRectangle().Contains(e.Location);
            MyHeaderPressPoint = e.Location;
            DLDockItem MyItem = GetItemAt(e.Location);
            MyPressedItem = MyItem;
            if (MyItem != null)
            {
                // A tab is selected as soon as it is pressed, not when the button is released.
                SelectedItem = MyItem;
            }
            // Takes focus so that the header is drawn active.
            if (!ContainsFocus)
            {
                Focus();
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // While splitting, hover tracking and dragging are skipped.
            if (MySplitting)
            {
                ResizeBySplitter();
                return;
            }
            // The header dragged past the drag size starts a drag of the whole container.
            if (MyHeaderPressed && PDockManager != null && (Math.Abs(e.X - MyHeaderPressPoint.X) > SystemInformation.DragSize.Width ||
                Math.Abs(e.Y - MyHeaderPressPoint.Y) > SystemInformation.DragSize.Height))
            {
                // Cleared first, so that a single press starts only one drag. The drag starts from
                // the press point, not from the current mouse position.
                MyHeaderPressed = false;
                new DLDockDragger(this).Start(MyHeaderPressPoint);
                return;
            }
            Rectangle MySplitter = GetSplitterRectangle();
            // A splitter wider than it is tall lies along the top or bottom, hence HSplit.
            Cursor = !MySplitter.Contains(e.Location) ? Cursors.Default : MySplitter.Width > MySplitter.Height ? Cursors.HSplit : Cursors.VSplit;

            HeaderButtons MyButton = GetButtonAt(e.Location);
            DLDockItem MyItem = GetItemAt(e.Location);
            // Repaints and updates the tool tip only when the hovered button really changes.
            if (MyButton != MyHoverButton)
            {
                MyHoverButton = MyButton;
                ShowButtonToolTip();
                Invalidate();
            }
            if (MyItem != MyHoverItem)
            {
                MyHoverItem = MyItem;
                Invalidate();
            }
        }

        /// <summary>
        /// A click is a press and a release on the same button: pin pins the container, or
        /// unpins it while pinned; close closes the selected item. Each goes through the dock
        /// manager's events, and a handler's Cancel stops it. A tab released over another tab
        /// takes that tab's place (CaptionReorder).
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MySplitting)
            {
                // Ends the resize and releases the capture taken in OnMouseDown.
                MySplitting = false;
                Capture = false;
                return;
            }
            MyHeaderPressed = false;
            // The pressed tab is cleared before the drop is handled, so a later release cannot
            // reuse it.
            DLDockItem MyPressed = MyPressedItem;
            MyPressedItem = null;
            DLDockItem MyDropItem = GetItemAt(e.Location);
            // Reordering needs a manager and a different tab under the release point; the pressed
            // item takes the drop tab's index.
            if (MyPressed != null && MyDropItem != null && MyDropItem != MyPressed && PDockManager != null)
            {
                DLDockDragger.MoveItem(MyPressed, Controls.GetChildIndex(MyDropItem));
            }
            HeaderButtons MyButton = MyPressedButton;
            MyPressedButton = HeaderButtons.None;
            Invalidate();
            // A click counts only when the press and the release land on the same button, and a
            // manager exists.
            if (MyButton == HeaderButtons.None || MyButton != GetButtonAt(e.Location) || PDockManager == null)
                return;
            HideButtonToolTip();
            if (MyButton == HeaderButtons.Pin)
            {
                // The direction is fixed now; the delegate applies it only if DoDockAction lets
                // the action proceed.
                bool MyPin = !PIsPinned;
                PDockManager.DoDockAction(this, MyPin ? DockActions.Pin : DockActions.UnPin, delegate { IsPinned = MyPin; });
            }
            else if (PSelectedItem != null)
            {
                // The item is kept in a local, so the delegate closes the item that was selected
                // at the click.
                DLDockItem MyItem = PSelectedItem;
                PDockManager.DoDockAction(MyItem, DockActions.Close, delegate { PDockManager.CloseItem(MyItem); });
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Without this, a button or tab would stay drawn as hovered after the mouse has left.
            MyHoverButton = HeaderButtons.None;
            MyHoverItem = null;
            HideButtonToolTip();
            Invalidate();
        }

        /// <summary>
        /// The splitter resizes the container within its window, keeping 30 px of each, and
        /// records its new share of the window.
        /// </summary>
        private void ResizeBySplitter()
        {
            // Without a parent there is no window to take a share of.
            if (Parent == null)
                return;
            // The delta is measured in screen coordinates from the press point.
            Point MyDelta = new Point(Cursor.Position.X - MySplitStart.X, Cursor.Position.Y - MySplitStart.Y);
            switch (Dock)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                    // A Left-docked container grows as the mouse moves right, a Right-docked one
                    // as it moves left. Example: parent 600, start width 200, docked Left, +50
                    // gives 250 and a ratio of about 0.417; -190 is clamped to 30.
                    Width = Math.Max(30, Math.Min(Parent.Width - 30, MySplitStartSize.Width + (Dock == DockStyle.Left ? MyDelta.X : -MyDelta.X)));
                    PContainerSizeRatio = (float)Width / Parent.Width;
                    break;
                case DockStyle.Top:
                case DockStyle.Bottom:
                    // Same rule vertically: Top-docked containers grow downward, Bottom-docked
                    // ones upward, within 30 px of either end.
                    Height = Math.Max(30, Math.Min(Parent.Height - 30, MySplitStartSize.Height + (Dock == DockStyle.Top ? MyDelta.Y : -MyDelta.Y)));
                    PContainerSizeRatio = (float)Height / Parent.Height;
                    break;
            }
        }

        /// <summary>
        /// Shows the hovered button's tool tip of the header style through the dock manager's
        /// rich tool tip, just below the button.
        /// </summary>
        private void ShowButtonToolTip()
        {
            // The previous tip is always hidden first, so moving off every button simply hides it.
            HideButtonToolTip();
            if (MyHoverButton == HeaderButtons.None || PDockManager == null || PDockManager.RichToolTip == null)
                return;
            DLDockContainerHeaderButtonStyle MyButtonStyle = ContainerStyle.HeaderStyle.ButtonStyle;
            // The pin button's tip depends on the state: unpinned shows the pin tip, pinned the
            // pinned tip.
            KRichToolTipItem MyItem = MyHoverButton == HeaderButtons.Close ? MyButtonStyle.CloseButtonToolTip :
                PIsPinned ? MyButtonStyle.PinnedButtonToolTip : MyButtonStyle.PinButtonToolTip;
            Rectangle MyButton = GetButtonRectangle(MyHoverButton);
            // Passes this control and the point 2 px below the button's bottom left corner to the
            // tip.
            PDockManager.RichToolTip.ShowToolTip(MyItem, this, new Point(MyButton.Left, MyButton.Bottom + 2));
        }

        private void HideButtonToolTip()
        {
            if (PDockManager != null && PDockManager.RichToolTip != null)
            {
                PDockManager.RichToolTip.HideToolTip();
            }
        }

        #endregion
    }
}
