/*
 * Shows a control as a floating, topmost popup with an optional drop shadow and an optional fade
 * animation, then gives the control back to its original parent when the popup closes.
 * DropDownContainer subclasses the parent window's handle so that window still looks active while
 * the popup has focus, and it sends WM_ENTERMENULOOP and WM_EXITMENULOOP around the popup's life.
 * ShowDropDown builds a PopupWindow, and for a Path shadow a borderless shadow form too, then
 * positions both, moves the control into the popup and opens it. A 10 ms timer steps the alpha for
 * fades. Closing through CloseDropDown, lost focus or Escape ends in Popup_Closed, which disposes
 * the shadow and raises DropDownClosed. Shadow and animation settings are read only while opening
 * or closing, so they must be set first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Draterio.Windows.Forms.v1.Common
{
    internal class DropDownContainer : NativeWindow, IDisposable
    {
        /// <summary>
        /// Window whose handle is subclassed and which receives the menu-loop messages; with no
        /// parent given, the active form is used.
        /// </summary>
        private Control MyParent;
        private System.Windows.Forms.Form MyShadowControl;
        private PopupWindow MyControlPopUp;
        internal Control MyInternalControl;
        /// <summary>
        /// True while fading in and false while fading out; it decides whether each timer tick
        /// moves CurrentAnimationStep up or down.
        /// </summary>
        private bool AnimationState = true;
        /// <summary>
        /// Target alpha taken from ShowDropDown; the fade scales the alpha toward this value.
        /// </summary>
        private byte MaxAlpha = 255;
        internal bool IsClosing;
        /// <summary>
        /// PopUpAlreadyClosed keeps DropDownClosed from firing twice for one opening, because
        /// Popup_Closed can be reached both from the popup's event and from a direct call.
        /// </summary>
        private bool PIsOpened, PopUpAlreadyClosed;
        private DropDownShadowType PShadowType;
        private System.Drawing.Drawing2D.GraphicsPath PShadowPath;
        private double PShadowOpacity = 0.4;
        private Point PShadowOffset = new Point(3, 3);
        private Color PShadowColor = Color.Gray;
        private DropDownAnimationType PAnimationType;
        private bool PCloseOnLostFocus = true;
        private System.Windows.Forms.Timer MyTimer;
        /// <summary>
        /// Fade progress from 0.0 to 1.0, changed by 0.1 on each tick.
        /// </summary>
        private double CurrentAnimationStep;

        /// <summary>
        /// With no parent and no active form, no handle is assigned, so WndProc never sees the
        /// parent's messages.
        /// </summary>
        public DropDownContainer(Control parent)
        {
            MyParent = parent;
            if (MyParent == null)
                MyParent = System.Windows.Forms.Form.ActiveForm;
            if (MyParent != null)
                this.AssignHandle(MyParent.Handle);
        }

        public DropDownContainer()
        {
            if (System.Windows.Forms.Form.ActiveForm != null)
                this.AssignHandle(System.Windows.Forms.Form.ActiveForm.Handle);
        }

        public bool IsOpened
        {
            get { return PIsOpened; }
            set { PIsOpened = value; }
        }

        public DropDownShadowType ShadowType
        {
            get { return PShadowType; }
            set { PShadowType = value; }
        }

        public System.Drawing.Drawing2D.GraphicsPath ShadowPath
        {
            get { return PShadowPath; }
            set { PShadowPath = value; }
        }

        public double ShadowOpacity
        {
            get { return PShadowOpacity; }
            set { PShadowOpacity = value; }
        }

        public Point ShadowOffset
        {
            get { return PShadowOffset; }
            set { PShadowOffset = value; }
        }

        public Color ShadowColor
        {
            get { return PShadowColor; }
            set { PShadowColor = value; }
        }

        public DropDownAnimationType AnimationType
        {
            get { return PAnimationType; }
            set { PAnimationType = value; }
        }

        public bool CloseOnLostFocus
        {
            get { return PCloseOnLostFocus; }
            set { PCloseOnLostFocus = value; }
        }

        /// <summary>
        /// Does nothing when control is null or location is Point.Empty, so a popup cannot be
        /// opened at exactly (0,0).
        /// </summary>
        public void ShowDropDown(Control control, Point location, byte alpha)
        {
            if (control != null)
            {
                if (location != Point.Empty)
                {
                    MyInternalControl = control;
                    MaxAlpha = alpha;
                    PopUpAlreadyClosed = false;
                    if (PAnimationType == DropDownAnimationType.OnOpening || PAnimationType == DropDownAnimationType.OnOpeningAndClosing)
                    {
                        // An animated opening starts the popup at alpha 0, and the timer then
                        // raises it to MaxAlpha.
                        MyControlPopUp = new PopupWindow(PShadowType, 0, PCloseOnLostFocus);
                        AnimationState = true;
                        CurrentAnimationStep = 0;
                    }
                    else
                    {
                        MyControlPopUp = new PopupWindow(PShadowType, alpha, PCloseOnLostFocus);
                    }
                    MyControlPopUp.PopupClosed += new EventHandler(Popup_Closed);
                    // The timer is created for every animation type, including closing-only,
                    // because CloseDropDown starts it later.
                    if (PAnimationType != DropDownAnimationType.None)
                    {
                        MyTimer = new System.Windows.Forms.Timer();
                        MyTimer.Interval = 10;
                        MyTimer.Tick += new EventHandler(MyTimer_Tick);
                    }
                    if (ShadowType == DropDownShadowType.Path)
                    {
                        MyShadowControl = new Form();
                        MyShadowControl.FormBorderStyle = FormBorderStyle.None;
                        MyShadowControl.StartPosition = FormStartPosition.Manual;
                        MyShadowControl.ShowInTaskbar = false;
                        MyShadowControl.Size = control.Size;
                        // During a fade-in the shadow stays invisible, and it gets PShadowOpacity
                        // when the fade finishes.
                        if (PAnimationType == DropDownAnimationType.OnOpening || PAnimationType == DropDownAnimationType.OnOpeningAndClosing)
                            MyShadowControl.Opacity = 0;
                        else
                            MyShadowControl.Opacity = PShadowOpacity;
                        // Magenta serves as the transparency key, so parts of the shadow form that
                        // ShadowPath does not fill stay see-through.
                        MyShadowControl.TransparencyKey = Color.Magenta;
                        MyShadowControl.BackColor = Color.Magenta;
                        MyShadowControl.Paint += new PaintEventHandler(MyShadowControl_Paint);
                    }
                    // SWP_NOSIZE keeps the current size; setting ChildControl next sizes the popup
                    // to the control.
                    NativeMethods.SetWindowPos(MyControlPopUp.Handle, NativeMethods.HWND_TOPMOST, location.X, location.Y, 0, 0, NativeMethods.SWP_NOSIZE);
                    if (MyShadowControl != null)
                        NativeMethods.SetWindowPos(MyShadowControl.Handle, NativeMethods.HWND_TOPMOST, location.X + PShadowOffset.X, location.Y + PShadowOffset.Y, 0, 0, NativeMethods.SWP_NOSIZE);
                    MyControlPopUp.ChildControl = control;
                    if (MyParent != null)
                        NativeMethods.SendMessage(MyParent.Handle, NativeMethods.WM_ENTERMENULOOP, new IntPtr(1), IntPtr.Zero);
                    if (MyShadowControl != null)
                        NativeMethods.ShowWindow(MyShadowControl.Handle, NativeMethods.SW_SHOWNOACTIVATE);
                    MyControlPopUp.Open();
                    if (PAnimationType == DropDownAnimationType.OnOpening || PAnimationType == DropDownAnimationType.OnOpeningAndClosing)
                    {
                        MyTimer.Start();
                    }
                    else
                        PIsOpened = true;
                }
            }
        }

        /// <summary>
        /// Stops the timer first and restarts it only while a fade is still running, so at most one
        /// tick is pending. Each tick moves the step 0.1 toward 1.0 when opening or toward 0.0 when
        /// closing, then applies the scaled alpha. At the end point the popup is either marked open
        /// with its full shadow or closed.
        /// </summary>
        void MyTimer_Tick(object sender, EventArgs e)
        {
            MyTimer.Stop();
            if (MyControlPopUp != null)
            {
                // The clamps below make the step land exactly on 1.0 or 0.0, which the end checks
                // compare against with ==.
                if (AnimationState && CurrentAnimationStep < 1.0)
                {
                    CurrentAnimationStep = CurrentAnimationStep + 0.1;
                    if (CurrentAnimationStep > 1.0)
                        CurrentAnimationStep = 1.0;
                }
                else if (!AnimationState && CurrentAnimationStep > 0.0)
                {
                    CurrentAnimationStep = CurrentAnimationStep - 0.1;
                    if (CurrentAnimationStep < 0.0)
                        CurrentAnimationStep = 0.0;
                }
                byte NewAlpha = MaxAlpha;
                if (CurrentAnimationStep > 0.0 && CurrentAnimationStep < 1.0)
                {
                    // Example: step 0.4 of MaxAlpha 255 gives alpha 102. Only at exactly 1.0 is
                    // MaxAlpha used.
                    NewAlpha = Convert.ToByte(MaxAlpha * CurrentAnimationStep);
                }
                else if (CurrentAnimationStep == 0.0)
                {
                    // At 0.0 the popup is fully transparent, between 0.0 and 1.0 the alpha is
                    // scaled, and at 1.0 NewAlpha keeps MaxAlpha.
                    NewAlpha = 0;
                }
                // Magenta is kept as the color key along with the new alpha.
                NativeMethods.SetLayeredWindowAttributes(MyControlPopUp.Handle, ColorTranslator.ToWin32(Color.Magenta), NewAlpha, NativeMethods.LWA_ALPHA | NativeMethods.LWA_COLORKEY);
                if (AnimationState && CurrentAnimationStep == 1.0)
                {
                    if (MyShadowControl != null)
                        MyShadowControl.Opacity = PShadowOpacity;
                    PIsOpened = true;
                }
                else if (!AnimationState && CurrentAnimationStep == 0.0)
                {
                    // Close raises PopupClosed, which already runs Popup_Closed; calling it again
                    // directly is harmless because PopUpAlreadyClosed stops a second
                    // DropDownClosed.
                    MyControlPopUp.Close();
                    Popup_Closed(this, new EventArgs());
                }
                else
                    MyTimer.Start();
            }
        }

        /// <summary>
        /// Without ShadowPath the whole client area is filled. The brush is created and disposed on
        /// every paint.
        /// </summary>
        void MyShadowControl_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.SolidBrush oBrush = new SolidBrush(PShadowColor);
            if (ShadowPath != null)
            {
                e.Graphics.FillPath(oBrush, ShadowPath);
            }
            else
            {
                e.Graphics.FillRectangle(oBrush, MyShadowControl.ClientRectangle);
            }
            oBrush.Dispose();
        }

        /// <summary>
        /// With a closing animation, the shadow is hidden at once and the timer runs the step from
        /// 1 down to 0 before closing; otherwise the popup closes immediately. Does nothing when no
        /// popup is open.
        /// </summary>
        public void CloseDropDown()
        {
            if (MyControlPopUp != null)
            {
                IsClosing = true;
                if (PAnimationType == DropDownAnimationType.OnClosing || PAnimationType == DropDownAnimationType.OnOpeningAndClosing)
                {
                    if (MyShadowControl != null)
                        MyShadowControl.Opacity = 0;
                    AnimationState = false;
                    CurrentAnimationStep = 1;
                    MyTimer.Start();
                }
                else
                {
                    MyControlPopUp.Close();
                    Popup_Closed(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// WM_NCACTIVATE with wParam 0 would draw the parent's caption as inactive when the popup
        /// takes focus; changing it to 1 keeps the parent looking active while a popup exists.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (MyControlPopUp != null && m.Msg == NativeMethods.WM_NCACTIVATE && m.WParam == IntPtr.Zero)
            {
                m.WParam = (IntPtr)1;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Disposes the shadow form, drops the popup reference and ends the parent's menu loop
        /// unless the parent is already disposed; DropDownClosed is raised at most once per
        /// opening.
        /// </summary>
        private void Popup_Closed(object sender, EventArgs e)
        {
            PIsOpened = false;
            if (MyShadowControl != null)
            {
                MyShadowControl.Paint -= MyShadowControl_Paint;
                MyShadowControl.Hide();
                MyShadowControl.Dispose();
                MyShadowControl = null;
            }
            MyControlPopUp = null;
            if (MyParent != null && !MyParent.IsDisposed)
                NativeMethods.SendMessage(MyParent.Handle, NativeMethods.WM_EXITMENULOOP, IntPtr.Zero, IntPtr.Zero);
            if (DropDownClosed != null && !PopUpAlreadyClosed)
            {
                DropDownClosed(this, e);
                PopUpAlreadyClosed = true;
            }
        }

        public event EventHandler DropDownClosed;

        #region IDisposable Members

        /// <summary>
        /// Only releases the subclassed parent handle; the popup and shadow are freed by
        /// Popup_Closed.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseHandle();
        }

        #endregion

        /// <summary>
        /// Native popup window that hosts the child control. It uses the system menu window class
        /// when ShadowType is System and the dialog class otherwise.
        /// </summary>
        private class PopupWindow : NativeWindow
        {
            private const string MENU_CLASS = "#32768";
            private const string DLG_CLASS = "#32770";
            private const int WS_EX_TOPMOST = 0x00000008;
            private const int WS_EX_NOACTIVATE = 0x08000000;
            private const uint WS_CLIPCHILDREN = 0x02000000;
            private byte MyAlpha = 255;
            private bool MyCloseOnLostFocus = true;
            public event EventHandler PopupClosed;
            private bool _started = false;
            private DropDownShadowType MyShadowType;

            public PopupWindow(DropDownShadowType shadowType, byte alpha, bool closeOnLostFocus)
            {
                MyAlpha = alpha;
                MyShadowType = shadowType;
                MyCloseOnLostFocus = closeOnLostFocus;
                CreateParams cp = new CreateParams();
                // Layered, so that alpha and color key can be applied. Topmost and no-activate, so
                // it floats above other windows without taking activation from the form.
                cp.ExStyle = NativeMethods.WS_EX_TOOLWINDOW | NativeMethods.WS_EX_LAYERED | WS_EX_TOPMOST | WS_EX_NOACTIVATE;
                cp.Style = unchecked((int)(NativeMethods.WS_POPUP | NativeMethods.WS_CLIPSIBLINGS | WS_CLIPCHILDREN));
                if (MyShadowType == DropDownShadowType.System)
                    cp.ClassName = MENU_CLASS;
                else
                    cp.ClassName = DLG_CLASS;
                CreateHandle(cp);
            }

            public void Open()
            {
                NativeMethods.SystemParametersInfo(NativeMethods.SPI_GETMENUANIMATION, 0, new IntPtr(1), 0);
                // Shows the window without moving or resizing it.
                NativeMethods.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, NativeMethods.SWP_NOSIZE | NativeMethods.SWP_NOMOVE | NativeMethods.SWP_SHOWWINDOW);
                // Applies the constructor's alpha: 0 for an animated opening, otherwise the
                // requested alpha.
                NativeMethods.SetLayeredWindowAttributes(this.Handle, ColorTranslator.ToWin32(Color.Magenta), MyAlpha, NativeMethods.LWA_ALPHA | NativeMethods.LWA_COLORKEY);
                if (_ChildControl != null)
                {
                    _ChildControl.Location = new Point(0, 0);
                    _ChildControl.Show();
                    _ChildControl.Focus();
                }
                // _started gates OnPopupClosed and the cursor test in ctl_LostFocus, so a close
                // before Open does nothing.
                _started = true;
            }

            private System.Windows.Forms.Control _ChildControl;
            public System.Windows.Forms.Control ChildControl
            {
                get { return _ChildControl; }
                // Sizes the popup to the control, then makes the control a native child of the
                // popup, keeping the old parent handle so it can be restored on close.
                set
                {
                    _ChildControl = value;
                    if (value != null)
                    {
                        NativeMethods.SetWindowPos(Handle, IntPtr.Zero, 0, 0, _ChildControl.Width, _ChildControl.Height, NativeMethods.SWP_NOMOVE);
                        _orgParent = NativeMethods.SetParent(_ChildControl.Handle, Handle);
                        AttachHandler(_ChildControl);
                    }
                }
            }
            /// <summary>
            /// Recursive, so LostFocus and Escape on any nested control reach the popup.
            /// </summary>
            private void AttachHandler(Control control)
            {
                control.LostFocus += new EventHandler(ctl_LostFocus);
                control.KeyDown += new KeyEventHandler(ctl_KeyDown);
                foreach (Control item in control.Controls)
                {
                    AttachHandler(item);
                }
            }
            /// <summary>
            /// Undoes AttachHandler when the popup closes, so a control shown again is not handled
            /// twice and does not keep the closed popup alive.
            /// </summary>
            private void DetachHandler(Control control)
            {
                control.LostFocus -= ctl_LostFocus;
                control.KeyDown -= ctl_KeyDown;
                foreach (Control item in control.Controls)
                {
                    DetachHandler(item);
                }
            }
            /// <summary>
            /// Depth-first search of the subtree for a focused control, returning true at the first
            /// one found.
            /// </summary>
            private bool DoWeHaveFocus(Control MyControl)
            {
                bool BlnResult = false;
                if (MyControl.Focused)
                    return true;
                foreach (Control item in MyControl.Controls)
                {
                    BlnResult = DoWeHaveFocus(item);
                    if (BlnResult)
                        return BlnResult;
                }
                return BlnResult;
            }

            /// <summary>
            /// A control without children closes the popup on any focus loss. With children, the
            /// popup closes when the cursor is outside the control's bounds after Open, or when no
            /// control in the subtree has focus, so moving focus between children inside can keep
            /// it open.
            /// </summary>
            private void ctl_LostFocus(object sender, EventArgs e)
            {
                if (MyCloseOnLostFocus)
                {
                    if (!_ChildControl.HasChildren)
                        Close();
                    else
                    {
                        if (!_ChildControl.Bounds.Contains(_ChildControl.PointToClient(System.Windows.Forms.Cursor.Position)) && _started)
                            Close();
                        // Close may run twice here; the second call does nothing because _started
                        // is already false.
                        if (!DoWeHaveFocus(_ChildControl))
                            Close();
                    }
                }
            }

            void ctl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    Close();
                }
            }

            public void Close()
            {
                OnPopupClosed();
            }

            IntPtr _orgParent;
            /// <summary>
            /// Detaches the handlers, hides the control and moves it back under its original parent
            /// before destroying the popup handle, so the control is not destroyed along with it.
            /// This step is skipped when the control is disposing. PopupClosed is raised with null
            /// arguments.
            /// </summary>
            protected virtual void OnPopupClosed()
            {
                if (_started)
                {
                    if (_ChildControl != null && _ChildControl.Disposing == false)
                    {
                        DetachHandler(_ChildControl);
                        _ChildControl.Visible = false;
                        NativeMethods.SetParent(_ChildControl.Handle, _orgParent);
                    }

                    DestroyHandle();
                    if (PopupClosed != null)
                        PopupClosed(this, null);
                    _started = false;
                }
            }

            ~PopupWindow()
            {
                _ChildControl = null;
            }
        }
    }
}
