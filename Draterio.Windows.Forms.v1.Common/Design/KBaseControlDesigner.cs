/*
 * Shows a small quick-access button in the bottom-right corner of the designed control at design
 * time, but only while that control is selected. Initialize subscribes to the selection service,
 * and its SelectionChanged handler tracks IsSelected and adds or removes the button as a child of
 * the control. GetHitTest passes mouse input over the visible button through to it and switches
 * its hover state. Dispose unsubscribes and disposes the button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Draterio.Windows.Forms.v1.Common.Design
{
    public class KBaseControlDesigner : ControlDesigner
    {
        protected ISelectionService MySelectionService;
        /// <summary>
        /// One button per designer, created with the designer and disposed with it; it is only
        /// moved in and out of the control's child collection.
        /// </summary>
        protected KQAMButton MyQAMButton = new KQAMButton();
        protected bool IsSelected;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            this.MySelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
            // Removed again in Dispose so the selection service stops holding a reference to this
            // designer.
            MySelectionService.SelectionChanged += new EventHandler(MySelectionService_SelectionChanged);

            this.MyQAMButton.Size = new Size(26, 18);
            this.MyQAMButton.MyClass = component;
        }

        void MySelectionService_SelectionChanged(object sender, EventArgs e)
        {
            if (MySelectionService.GetComponentSelected(this.Control))
            {
                IsSelected = true;
                this.ProcessQuickAccessMenu();
            }
            else
            {
                // Only a change away from the selected state removes the button, so selection
                // changes elsewhere do nothing to controls that were never selected.
                if (IsSelected)
                {
                    IsSelected = false;
                    this.ProcessQuickAccessMenu();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MySelectionService.SelectionChanged -= MySelectionService_SelectionChanged;
                this.MyQAMButton.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The point arrives in screen coordinates and is converted to client coordinates before
        /// the bounds test; returning true hands the mouse to the control at that point, which lets
        /// the button be clicked on the design surface.
        /// </summary>
        protected override bool GetHitTest(Point point)
        {
            if (IsSelected)
            {
                if (this.MyQAMButton.Bounds.Contains(this.Control.PointToClient(point)))
                {
                    if (this.MyQAMButton.MyControlState == ControlStates.Default)
                    {
                        this.MyQAMButton.MyControlState = ControlStates.Hover;
                        this.MyQAMButton.Invalidate();
                    }
                    return true;
                }
            }
            // Any point off the button, or a deselected control, drops a leftover hover state and
            // repaints the button.
            if (this.MyQAMButton.MyControlState == ControlStates.Hover)
            {
                this.MyQAMButton.MyControlState = ControlStates.Default;
                this.MyQAMButton.Invalidate();
            }
            return base.GetHitTest(point);
        }

        private void ProcessQuickAccessMenu()
        {
            if (IsSelected)
            {
                this.Control.Controls.Add(this.MyQAMButton);
                // With a 200x100 client area and the 26x18 button this gives (172, 80), a 2-pixel
                // inset; the anchor keeps the button in that corner when the control is resized.
                this.MyQAMButton.Location = new Point(this.Control.ClientRectangle.Right - MyQAMButton.Width - 2, this.Control.ClientRectangle.Bottom - this.MyQAMButton.Height - 2);
                this.MyQAMButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
                // Keeps the button drawn above the control's other children.
                this.MyQAMButton.BringToFront();
            }
            else
            {
                if (this.Control.Controls.Contains(this.MyQAMButton))
                {
                    this.Control.Controls.Remove(this.MyQAMButton);
                }
            }
        }
    }
}
