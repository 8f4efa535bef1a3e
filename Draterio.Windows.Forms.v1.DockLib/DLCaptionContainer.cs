/*
 * Shows the captions of pinned dock containers as a strip along one edge of the dock manager's
 * host, and slides a container's pane out when its caption is hovered. AddItem moves a container
 * into the strip and remembers its old parent and child index. RemoveItem puts it back. Both
 * rebuild the parallel lists of dock items and caption rectangles that hit testing and painting
 * read. Hovering a caption moves the container into a host control on the dock manager's parent
 * and starts the slide timer, which grows or shrinks that host one step per tick in the direction
 * held by IsOpening. A second timer polls cursor and focus after the mouse leaves, and starts the
 * closing slide only once both have left the pane and the strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The strip's thickness follows the tallest caption area of its containers and is set to zero
    /// when the last one is removed.
    /// </summary>
    [ToolboxItem(false)]
    public class DLCaptionContainer : Control
    {
        private IContainer components = null;

        /// <summary>
        /// Parallel to MyCaptionRectangles: the item at index i owns the caption rectangle at index
        /// i. CalculateCaptionRectangles rebuilds both together, and RemoveItem clears both
        /// together when the strip empties.
        /// </summary>
        private List<DLDockItem> MyDockItems = new List<DLDockItem>();
        private List<Rectangle> MyCaptionRectangles = new List<Rectangle>();
        /// <summary>
        /// Must be set before the strip paints, polls the mouse or removes items, because those
        /// paths read its DockContainerStyle and Parent.
        /// </summary>
        protected DLDockManager PDockManager;
        /// <summary>
        /// Dock item whose pane is open or animating. It is null when no pane is out, and it is
        /// reset to null at the end of a closing slide or on removal.
        /// </summary>
        private DLDockItem MySlidingDockItem;
        private System.Windows.Forms.Timer MySlideTimer = new Timer();
        private System.Windows.Forms.Timer MyMouseLeaveTimer = new Timer();
        /// <summary>
        /// Clipping host for the sliding pane: the host's size changes while the pane inside keeps
        /// its full size, so only part of the pane shows mid-slide. It is added to the dock
        /// manager's parent, not to the strip.
        /// </summary>
        private Control MySlideContainer = new Control();
        /// <summary>
        /// Direction of the slide. Every tick reads it afresh, so changing it mid-animation
        /// reverses the running slide.
        /// </summary>
        private bool IsOpening = true;
        /// <summary>
        /// Each pinned container with the parent and child index it had before pinning, which
        /// RemoveItem uses to restore it.
        /// </summary>
        internal List<DLCaptionContainerItem> MyDockContainers = new List<DLCaptionContainerItem>();

        public DLCaptionContainer()
            : base()
        {
            this.InitializeComponent();

            // One slide step every 10 ms. Opening moves 25 pixels per tick and closing moves 10,
            // so a 200-pixel pane opens in 8 ticks (0, 25 … 175, then a snap to 200) and closes in
            // 20.
            this.MySlideTimer.Interval = 10;
            this.MySlideTimer.Tick += new EventHandler(MySlideTimer_Tick);

            // After the mouse leaves, cursor and focus are rechecked every 100 ms instead of
            // closing at once, which lets the cursor cross from the strip into the open pane.
            this.MyMouseLeaveTimer.Interval = 100;
            this.MyMouseLeaveTimer.Tick += new EventHandler(MyMouseLeaveTimer_Tick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposing stops the slide and leave timers, which would otherwise go on ticking
            // against the disposed strip.
            if (disposing)
            {
                MySlideTimer.Dispose();
                MyMouseLeaveTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public DLDockManager DockManager
        {
            get { return PDockManager; }
            set { PDockManager = value; }
        }

        /// <summary>
        /// The timer is stopped on entry and restarted only while a step remains, so ticks never
        /// overlap and the final step leaves it stopped. Nothing moves if the sliding item or its
        /// dock container is gone or disposed.
        /// </summary>
        private void MySlideTimer_Tick(object sender, EventArgs e)
        {
            MySlideTimer.Stop();

            if (MySlidingDockItem == null) { return; }
            if (MySlidingDockItem.Parent == null) { return; }
            if (MySlidingDockItem.Parent.IsDisposed) { return; }

            if (IsOpening)
            {
                switch (this.Dock)
                {
                    // Left edge: the host widens and the pane is shifted left by the hidden
                    // amount, so its right edge shows first. With a 200-pixel pane and the host at
                    // 50, the pane's Left becomes -150.
                    case DockStyle.Left:
                        if (this.MySlideContainer.Width + 25 < this.MySlidingDockItem.Parent.Width)
                        {
                            this.MySlideContainer.Width += 25;
                            this.MySlidingDockItem.Parent.Left = this.MySlideContainer.Width - this.MySlidingDockItem.Parent.Width;
                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            // The last step snaps to the full pane size, because 25-pixel steps
                            // need not land on it exactly.
                            this.MySlideContainer.Width = this.MySlidingDockItem.Parent.Width;
                            this.MySlidingDockItem.Parent.Left = this.MySlideContainer.Width - this.MySlidingDockItem.Parent.Width;
                        }
                        return;

                    // Right edge: the host's Left moves left by the same amount it widens, keeping
                    // its right edge against the strip's left edge.
                    case DockStyle.Right:
                        if (this.MySlideContainer.Width + 25 < this.MySlidingDockItem.Parent.Width)
                        {
                            this.MySlideContainer.Left = this.Left - this.MySlideContainer.Width - 25;
                            this.MySlideContainer.Width += 25;
                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            this.MySlideContainer.Left = this.Left - this.MySlidingDockItem.Parent.Width;
                            this.MySlideContainer.Width = this.MySlidingDockItem.Parent.Width;
                        }
                        return;

                    // Top mirrors Left using heights: the pane is moved up so its bottom shows
                    // first.
                    case DockStyle.Top:
                        if (this.MySlideContainer.Height + 25 < this.MySlidingDockItem.Parent.Height)
                        {
                            this.MySlideContainer.Height += 25;
                            this.MySlidingDockItem.Parent.Top = this.MySlideContainer.Height - this.MySlidingDockItem.Parent.Height;
                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            this.MySlideContainer.Height = this.MySlidingDockItem.Parent.Height;
                            this.MySlidingDockItem.Parent.Top = this.MySlideContainer.Height - this.MySlidingDockItem.Parent.Height;
                        }
                        return;

                    // Bottom mirrors Right: the host's Top rises as it grows, keeping its bottom
                    // against the strip's top.
                    case DockStyle.Bottom:
                        if (this.MySlideContainer.Height + 25 < this.MySlidingDockItem.Parent.Height)
                        {
                            this.MySlideContainer.Top = this.Top - this.MySlideContainer.Height - 25;
                            this.MySlideContainer.Height += 25;
                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            this.MySlideContainer.Top = this.Top - this.MySlidingDockItem.Parent.Height;
                            this.MySlideContainer.Height = this.MySlidingDockItem.Parent.Height;
                        }
                        return;

                    // Any other Dock value changes no sizes and only reschedules the tick.
                    default:
                        this.MySlideTimer.Start();
                        return;
                }
            }
            else
            {
                if (MySlidingDockItem == null) { return; }
                switch (this.Dock)
                {
                    // Closing on the left narrows the host and shifts the pane left by the same 10
                    // pixels, so the pane's right edge stays in view as it retracts.
                    case DockStyle.Left:
                        if (this.MySlideContainer.Width - 10 > 0)
                        {
                            this.MySlideContainer.Width -= 10;
                            this.MySlidingDockItem.Parent.Left -= 10;

                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            // At zero the host is parked at the strip and MySlidingDockItem is
                            // cleared. This ends leave polling and lets the same caption open
                            // again on the next hover.
                            this.MySlideContainer.Width = 0;
                            this.MySlideContainer.Left = this.Right;
                            this.MySlidingDockItem = null;
                        }
                        break;

                    // Right and Bottom shrink toward the strip by moving the host's Left or Top
                    // forward as its size drops.
                    case DockStyle.Right:
                        if (this.MySlideContainer.Width - 10 > 0)
                        {
                            this.MySlideContainer.Width -= 10;
                            this.MySlideContainer.Left += 10;

                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            this.MySlideContainer.Width = 0;
                            this.MySlideContainer.Left = this.Left;
                            this.MySlidingDockItem = null;
                        }
                        break;

                    case DockStyle.Top:
                        if (this.MySlideContainer.Height - 10 > 0)
                        {
                            this.MySlideContainer.Height -= 10;
                            this.MySlidingDockItem.Parent.Top -= 10;

                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            this.MySlideContainer.Height = 0;
                            this.MySlideContainer.Top = this.Top;
                            this.MySlidingDockItem = null;
                        }
                        break;

                    case DockStyle.Bottom:
                        if (this.MySlideContainer.Height - 10 > 0)
                        {
                            this.MySlideContainer.Height -= 10;
                            this.MySlideContainer.Top += 10;

                            this.MySlideTimer.Start();
                        }
                        else
                        {
                            this.MySlideContainer.Height = 0;
                            this.MySlideContainer.Top = this.Top;
                            this.MySlidingDockItem = null;
                        }
                        break;

                    default:
                        this.MySlideTimer.Start();
                        break;
                }
            }
        }

        /// <summary>
        /// Closes the pane only when three things hold: the cursor is outside the host (tested in
        /// the dock manager's parent coordinates), it is off every caption (tested in strip
        /// coordinates), and no control inside the host has focus. Otherwise polling continues, so
        /// a pane that was clicked into stays open after the mouse leaves.
        /// </summary>
        private void MyMouseLeaveTimer_Tick(object sender, EventArgs e)
        {
            MyMouseLeaveTimer.Stop();
            if (MySlidingDockItem == null) { return; }

            if (!this.MySlideContainer.Bounds.Contains(DockManager.Parent.PointToClient(Cursor.Position)) &&
                GetDockItemCaptionUnderCursor(this.PointToClient(Cursor.Position)) == null &&
                !IsControlFocused(this.MySlideContainer))
            {
                ProcessMouseLeave();
                return;
            }
            else
            {
                MyMouseLeaveTimer.Start();
            }
        }

        /// <summary>
        /// Returns the dock item whose caption contains the point, given in strip client
        /// coordinates, or null when there is none.
        /// </summary>
        private DLDockItem GetDockItemCaptionUnderCursor(Point MyPoint)
        {
            DLDockItem MyResultDockItem = null;
            Rectangle MyCaptionRect;
            foreach (Rectangle MyCaptionRectangle in MyCaptionRectangles)
            {
                MyCaptionRect = MyCaptionRectangle;
                // While a pane is out, each caption is stretched across the strip's full
                // thickness, so the cursor can drift across the strip's depth without counting as
                // off the caption.
                if (MySlidingDockItem != null)
                {
                    switch (Dock)
                    {
                        case DockStyle.Right:
                        case DockStyle.Left:
                            MyCaptionRect = new Rectangle(0, MyCaptionRect.Y, Width, MyCaptionRect.Height);
                            break;

                        case DockStyle.Top:
                        case DockStyle.Bottom:
                            MyCaptionRect = new Rectangle(MyCaptionRect.X, 0, MyCaptionRect.Width, Height);
                            break;
                    }
                }
                if (MyCaptionRect.Contains(MyPoint))
                {
                    // The item is taken at the index of the matching rectangle in the parallel
                    // list. Rectangle compares by value, so IndexOf yields the first equal
                    // rectangle.
                    MyResultDockItem = MyDockItems[MyCaptionRectangles.IndexOf(MyCaptionRectangle)];
                    break;
                }
            }
            return MyResultDockItem;
        }

        /// <summary>
        /// Hovering a caption other than the current one swaps panes and starts a fresh opening
        /// slide, while hovering the current one does nothing. Moving over the strip away from
        /// every caption while a pane is out starts leave polling.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DLDockItem MyTestDockItem = GetDockItemCaptionUnderCursor(e.Location);
            if (MyTestDockItem != null)
            {
                if (!MyTestDockItem.Equals(MySlidingDockItem))
                {
                    // The previous pane goes back, hidden, into the strip's own controls before
                    // the new one takes the host.
                    if (this.MySlideContainer.Visible)
                    {
                        this.MySlideContainer.Visible = false;
                        if (MySlidingDockItem != null)
                        {
                            MySlidingDockItem.Parent.Visible = false;
                            this.Controls.Add(MySlidingDockItem.Parent);
                        }
                    }
                    MySlidingDockItem = MyTestDockItem;
                    switch (Dock)
                    {
                        // The host starts at zero depth and matches the strip along its length,
                        // and the pane is sized to the strip's length too.
                        case DockStyle.Left:
                        case DockStyle.Right:
                            MySlidingDockItem.Parent.Height = this.Height;
                            MySlideContainer.Height = this.Height;
                            MySlideContainer.Width = 0;
                            break;

                        case DockStyle.Top:
                        case DockStyle.Bottom:
                            MySlidingDockItem.Parent.Width = this.Width;
                            MySlideContainer.Width = this.Width;
                            MySlideContainer.Height = 0;
                            break;
                    }

                    // The pane sits at the host's origin, so the host's size alone decides how
                    // much of it shows. The cast below requires each dock item's parent to be a
                    // DLDockContainer.
                    MySlideContainer.Controls.Add(MySlidingDockItem.Parent);
                    MySlidingDockItem.Parent.BringToFront();
                    MySlidingDockItem.Parent.Location = Point.Empty;
                    ((DLDockContainer)MySlidingDockItem.Parent).SelectedItem = MySlidingDockItem;
                    MySlidingDockItem.Parent.Visible = true;

                    // The host joins the dock manager's parent and is brought to front so it draws
                    // over the other docked controls.
                    DockManager.Parent.Controls.Add(MySlideContainer);
                    MySlideContainer.Visible = true;
                    MySlideContainer.BringToFront();

                    // Pane depth is fixed at 200 pixels, and the host is placed at zero depth on
                    // the strip's inner edge. The opening ticks then grow it outward from there.
                    switch (Dock)
                    {
                        case DockStyle.Left:
                            MySlidingDockItem.Parent.Width = 200;
                            MySlideContainer.Left = this.Right;
                            MySlideContainer.Top = this.Top;
                            break;

                        case DockStyle.Right:
                            MySlidingDockItem.Parent.Width = 200;
                            MySlideContainer.Left = this.Left;
                            MySlideContainer.Top = this.Top;
                            break;

                        case DockStyle.Bottom:
                            MySlidingDockItem.Parent.Height = 200;
                            MySlideContainer.Top = this.Top;
                            MySlideContainer.Left = this.Left;
                            break;

                        case DockStyle.Top:
                            MySlidingDockItem.Parent.Height = 200;
                            MySlideContainer.Top = this.Bottom;
                            MySlideContainer.Left = this.Left;
                            break;
                    }

                    // Opening always starts from the zero depth set above.
                    this.IsOpening = true;
                    MySlideTimer.Start();
                }
            }
            else
            {
                if (MySlidingDockItem != null)
                {
                    OnMouseLeave(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Leaving does not close the pane directly; it starts the polling timer, which makes the
        /// decision.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            MyMouseLeaveTimer.Start();
        }

        /// <summary>
        /// Switches the slide to closing. The timer is started only if idle, because an opening
        /// slide still running picks up the new direction on its next tick and retracts from its
        /// current size.
        /// </summary>
        private void ProcessMouseLeave()
        {
            if (MySlidingDockItem != null)
            {
                IsOpening = false;
                if (!MySlideTimer.Enabled)
                {
                    MySlideTimer.Start();
                }
            }
        }

        /// <summary>
        /// Depth-first search for focus: returns true if the control or any descendant is focused,
        /// stopping at the first hit. A control with no children that isn't focused yields false.
        /// </summary>
        private bool IsControlFocused(Control MyControl)
        {
            bool Result = false;
            if (MyControl.Focused)
            {
                Result = true;
            }
            else
            {
                foreach (Control MyTestControl in MyControl.Controls)
                {
                    Result = IsControlFocused(MyTestControl);
                    if (Result) { break; }
                }
            }
            return Result;
        }

        /// <summary>
        /// Draws the strip into an off-screen bitmap, then copies it in one call. For Left and
        /// Right the bitmap has width and height swapped, so captions are drawn as on a horizontal
        /// strip, and the bitmap is turned 90 degrees clockwise at the end. Dock must be one of the
        /// four edges, since the bitmap is created only for those.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Nothing is drawn while the strip has zero thickness, as after the last container is
            // removed.
            if (this.ClientSize.Width == 0 || this.ClientSize.Height == 0) { return; }
            Bitmap MyBitmap = null;
            switch (Dock)
            {
                case DockStyle.Top:
                case DockStyle.Bottom:
                    MyBitmap = new Bitmap(this.ClientSize.Width + 1, this.ClientSize.Height + 1);
                    break;

                case DockStyle.Left:
                case DockStyle.Right:
                    MyBitmap = new Bitmap(this.ClientSize.Height + 1, this.ClientSize.Width + 1);
                    break;
            }
            Graphics g = Graphics.FromImage(MyBitmap);
            PDockManager.DockContainerStyle.DrawCaptionAreaBackground(g, new Rectangle(Point.Empty, MyBitmap.Size));

            Rectangle MyRect;
            Draterio.Windows.Forms.v1.Common.ControlStates MyCaptionState;
            // Walks containers in order and their items in control order. Only items that have a
            // caption rectangle are drawn, and rectangles of zero width or height are skipped.
            foreach (DLCaptionContainerItem MyContainerItem in MyDockContainers)
            {
                foreach (DLDockItem MyDockItem in MyContainerItem.Item.Controls)
                {
                    if (MyDockItems.IndexOf(MyDockItem) > -1)
                    {
                        MyRect = MyCaptionRectangles[MyDockItems.IndexOf(MyDockItem)];
                        MyCaptionState = Draterio.Windows.Forms.v1.Common.ControlStates.Normal;
                        if (MyDockItem.IsFlashing)
                        {
                            MyCaptionState = Draterio.Windows.Forms.v1.Common.ControlStates.Flashing;
                        }
                        if (MyRect.Width > 0 && MyRect.Height > 0)
                        {
                            // Stored rectangles are in strip coordinates. For Left and Right, X
                            // with Y and width with height are swapped back to place them on the
                            // horizontal bitmap, where the along-strip offset becomes X. Bottom
                            // and Left also shift the rectangle 2 pixels across the strip.
                            switch (Dock)
                            {
                                case DockStyle.Top:
                                    PDockManager.DockContainerStyle.DrawCaption(g, MyRect, MyDockItem, MyCaptionState, false);
                                    break;

                                case DockStyle.Bottom:
                                    PDockManager.DockContainerStyle.DrawCaption(g, new Rectangle(MyRect.X, MyRect.Y + 2, MyRect.Width, MyRect.Height), MyDockItem, MyCaptionState, true);
                                    break;

                                case DockStyle.Left:
                                    PDockManager.DockContainerStyle.DrawCaption(g, new Rectangle(MyRect.Y, MyRect.X + 2, MyRect.Height, MyRect.Width), MyDockItem, MyCaptionState, true);
                                    break;

                                case DockStyle.Right:
                                    PDockManager.DockContainerStyle.DrawCaption(g, new Rectangle(MyRect.Y, MyRect.X, MyRect.Height, MyRect.Width), MyDockItem, MyCaptionState, false);
                                    break;
                            }
                        }
                    }
                }
            }

            switch (Dock)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                    MyBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;

                case DockStyle.Top:
                    break;

                case DockStyle.Bottom:
                    break;
            }

            if (this.Dock == DockStyle.Bottom)
            {
                e.Graphics.DrawImageUnscaled(MyBitmap, 0, -1, MyBitmap.Width, MyBitmap.Height);
            }
            else
            {
                e.Graphics.DrawImageUnscaled(MyBitmap, 0, 0, MyBitmap.Width, MyBitmap.Height);
            }

            g.Dispose();
            MyBitmap.Dispose();
        }

        /// <summary>
        /// Pins a container into the strip. Its parent and z-order index are recorded first. It is
        /// then collapsed to zero size, undocked and moved into the strip's controls so it takes no
        /// space there.
        /// </summary>
        internal void AddItem(DLDockContainer MyContainer)
        {
            // Sending the strip to the back of its parent's z-order makes WinForms dock it before
            // its docked siblings, so it takes the outermost band of the edge.
            this.SendToBack();
            DLCaptionContainerItem MyCaptionContainerItem = new DLCaptionContainerItem();
            MyCaptionContainerItem.Item = MyContainer;
            MyCaptionContainerItem.ItemParent = MyContainer.Parent;
            MyCaptionContainerItem.ItemChildIndex = MyContainer.Parent.Controls.GetChildIndex(MyContainer);
            MyDockContainers.Add(MyCaptionContainerItem);
            // MyParentSizeRatio records the share of the old parent the container filled along its
            // dock axis. A Top container 150 high in a 600-high parent gets 0.25, and a Fill
            // container gets 1.
            switch (MyCaptionContainerItem.Item.Dock)
            {
                case DockStyle.Fill:
                    MyCaptionContainerItem.Item.MyParentSizeRatio = 1;
                    break;

                case DockStyle.Bottom:
                case DockStyle.Top:
                    MyCaptionContainerItem.Item.MyParentSizeRatio =
                        (float)MyCaptionContainerItem.Item.Size.Height / MyCaptionContainerItem.ItemParent.Height;
                    break;

                case DockStyle.Left:
                case DockStyle.Right:
                    MyCaptionContainerItem.Item.MyParentSizeRatio =
                        (float)MyCaptionContainerItem.Item.Size.Width / MyCaptionContainerItem.ItemParent.Width;
                    break;
            }

            MyContainer.IsPinned = true;
            MyContainer.Size = Size.Empty;
            MyContainer.Dock = DockStyle.None;
            MyContainer.Parent.Controls.Remove(MyContainer);
            this.Controls.Add(MyContainer);

            // Strip thickness is the tallest caption area across all pinned containers, not just
            // the new one.
            int HeaderHeight = 0;
            foreach (DLCaptionContainerItem MyItem in MyDockContainers)
            {
                int MyHeight = MyItem.Item.CalculateCaptionAreaHeight();
                if (MyHeight > HeaderHeight) { HeaderHeight = MyHeight; }
            }

            switch (Dock)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                    this.Width = HeaderHeight;
                    break;

                case DockStyle.Bottom:
                case DockStyle.Top:
                    this.Height = HeaderHeight;
                    break;
            }

            // Caption rectangles are rebuilt after the thickness is set, because Bottom and Left
            // placements depend on it.
            this.CalculateCaptionRectangles();
            if (!Visible)
            {
                Visible = true;
            }
            this.Invalidate();
        }

        internal void RemoveItem(DLCaptionContainerItem MyCaptionItem)
        {
            RemoveItem(MyCaptionItem.Item);
        }

        /// <summary>
        /// Unpins a container and restores it to the parent and child index recorded by AddItem.
        /// The container must be in MyDockContainers; if it appears more than once, the last entry
        /// is used.
        /// </summary>
        internal void RemoveItem(DLDockContainer MyContainer)
        {
            DLCaptionContainerItem MyCaptionContainerItem = null;
            foreach (DLCaptionContainerItem MyCaptionItem in MyDockContainers)
            {
                if (MyCaptionItem.Item.Equals(MyContainer))
                {
                    MyCaptionContainerItem = MyCaptionItem;
                }
            }

            MyCaptionContainerItem.Item.IsPinned = false;
            MyDockContainers.Remove(MyCaptionContainerItem);
            this.Controls.Remove(MyCaptionContainerItem.Item);

            // If the old parent was squeezed to zero along the strip's axis, it is given the
            // container's size so the restored container has room.
            switch (this.Dock)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                    if (MyCaptionContainerItem.ItemParent.Width == 0)
                    {
                        MyCaptionContainerItem.ItemParent.Width = MyCaptionContainerItem.Item.Width;
                    }
                    break;

                case DockStyle.Bottom:
                case DockStyle.Top:
                    if (MyCaptionContainerItem.ItemParent.Height == 0)
                    {
                        MyCaptionContainerItem.ItemParent.Height = MyCaptionContainerItem.Item.Height;
                    }
                    break;
            }

            MyCaptionContainerItem.ItemParent.Controls.Add(MyCaptionContainerItem.Item);
            // SetChildIndex restores the old z-order, which decides the docking order among the
            // container's siblings.
            MyCaptionContainerItem.ItemParent.Controls.SetChildIndex(MyCaptionContainerItem.Item, MyCaptionContainerItem.ItemChildIndex);

            if (MyCaptionContainerItem.ItemParent is DLDockWindow)
            {
                ((DLDockWindow)MyCaptionContainerItem.ItemParent).SetMainContainerVisibility(true, ((DLDockWindow)MyCaptionContainerItem.ItemParent));
            }
            // A container whose old parent is the dock manager's host is docked to the strip's
            // edge again.
            if (MyCaptionContainerItem.ItemParent.Equals(PDockManager.Parent))
            {
                MyCaptionContainerItem.Item.Dock = this.Dock;
            }
            // Any open pane is dropped at once, without a closing animation.
            MySlideContainer.Visible = false;
            MySlidingDockItem = null;
            // After the last container leaves, the strip collapses to zero thickness and hides,
            // and the hit lists are emptied.
            if (MyDockContainers.Count == 0)
            {
                switch (Dock)
                {
                    case DockStyle.Left:
                    case DockStyle.Right:
                        this.Width = 0;
                        break;

                    case DockStyle.Bottom:
                    case DockStyle.Top:
                        this.Height = 0;
                        break;
                }
                if (Visible)
                {
                    Visible = false;
                }
                this.MyDockItems.Clear();
                this.MyCaptionRectangles.Clear();
            }
            else
            {
                this.CalculateCaptionRectangles();
                this.Invalidate();
            }
            // The pin layout is recalculated on the outermost DLDockWindow in the chain above the
            // restored container. If the container's parent is not a DLDockWindow, nothing is
            // recalculated.
            Control MyContainerToCalc = GetTopMostContainer(MyContainer);
            if (MyContainerToCalc is DLDockWindow)
            {
                ((DLDockWindow)MyContainerToCalc).CalculatePinLayout((DLDockWindow)MyContainerToCalc, MyContainerToCalc.Size);
            }
        }

        /// <summary>
        /// Recursion stops at the first control whose parent is not a DLDockWindow and returns that
        /// control.
        /// </summary>
        private Control GetTopMostContainer(Control MyControl)
        {
            if (MyControl.Parent is DLDockWindow)
            {
                return GetTopMostContainer(MyControl.Parent);
            }
            else
            {
                return MyControl;
            }
        }

        /// <summary>
        /// True when any pinned container came from the given window, meaning the window still has
        /// a child held in this strip.
        /// </summary>
        internal bool DoesContainAChildOfMainContainer(DLDockWindow MyMainContainer)
        {
            bool Result = false;
            foreach (DLCaptionContainerItem MyItem in MyDockContainers)
            {
                if (MyItem.ItemParent.Equals(MyMainContainer))
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Lays captions end to end along the strip and fills both parallel lists in the order
        /// painting walks them. Move is the running offset: each caption advances it by its width,
        /// and a gap of half the strip thickness follows each container. On a Top strip 24 high
        /// with captions 80 and 60 wide in one container, they start at 0 and 80, and the next
        /// container's first caption starts at 152.
        /// </summary>
        private void CalculateCaptionRectangles()
        {
            MyDockItems.Clear();
            MyCaptionRectangles.Clear();
            int Move = 0;

            // This Graphics is used only to measure captions and is disposed after the loop.
            Graphics g = this.CreateGraphics();
            Size CaptionSize;
            foreach (DLCaptionContainerItem MyCaptionItem in MyDockContainers)
            {
                foreach (DLDockItem MyDockItem in MyCaptionItem.Item.Controls)
                {
                    CaptionSize = MyCaptionItem.Item.GetCaptionRectangle(g, MyDockItem).Size;
                    // For Left and Right a caption runs along the strip's height, so its width and
                    // height are swapped. Left and Bottom rows are aligned to the strip's right
                    // and bottom sides.
                    switch (this.Dock)
                    {
                        case DockStyle.Top:
                            MyCaptionRectangles.Add(new Rectangle(Move, 0, CaptionSize.Width, CaptionSize.Height));
                            break;

                        case DockStyle.Bottom:
                            MyCaptionRectangles.Add(new Rectangle(Move, this.Height - CaptionSize.Height, CaptionSize.Width, CaptionSize.Height));
                            break;

                        case DockStyle.Left:
                            MyCaptionRectangles.Add(new Rectangle(this.Width - CaptionSize.Height, Move, CaptionSize.Height, CaptionSize.Width));
                            break;

                        case DockStyle.Right:
                            MyCaptionRectangles.Add(new Rectangle(0, Move, CaptionSize.Height, CaptionSize.Width));
                            break;
                    }

                    MyDockItems.Add(MyDockItem);

                    Move += CaptionSize.Width;
                }
                switch (Dock)
                {
                    case DockStyle.Bottom:
                    case DockStyle.Top:
                        Move += this.Height / 2;
                        break;

                    case DockStyle.Left:
                    case DockStyle.Right:
                        Move += this.Width / 2;
                        break;
                }
            }
            g.Dispose();
        }
    }
}
