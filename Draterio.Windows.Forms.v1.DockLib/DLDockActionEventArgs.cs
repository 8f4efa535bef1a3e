/*
 * Carries the control and the dock action for a docking event; the cancelable subclass adds a flag
 * that handlers can set.
 */
using System;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.DockLib
{
    public class DLDockActionEventArgs : EventArgs
    {
        protected Control PControl;
        protected DockActions PDockAction;

        public DLDockActionEventArgs(Control control, DockActions dockAction)
        {
            PControl = control;
            PDockAction = dockAction;
        }

        public Control Control
        {
            get { return PControl; }
        }

        public DockActions DockAction
        {
            get { return PDockAction; }
        }
    }

    /// <summary>
    /// Cancel starts false and is only stored here; acting on it is left to whatever raises the
    /// event.
    /// </summary>
    public class DLDockActionCancelEventArgs : DLDockActionEventArgs
    {
        protected bool PCancel;

        public DLDockActionCancelEventArgs(Control control, DockActions dockAction)
            : base(control, dockAction)
        {
        }

        public bool Cancel
        {
            get { return PCancel; }
            set { PCancel = value; }
        }
    }
}
