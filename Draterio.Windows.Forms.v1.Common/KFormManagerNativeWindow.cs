/*
 * Draws a custom window frame for a form and paints the form's client background. The frame has a
 * gradient caption, side and bottom borders, an icon, a title and three caption buttons. It works
 * by subclassing the form's window handle and taking over its non-client messages.
 * InitializeWindow creates the buttons and hooks the form's events. InitializeNC, also run on
 * HandleCreated, attaches or detaches the handle according to ShouldDrawNC. Once attached,
 * WM_NCPAINT runs OnPaint, which draws the frame into a cached bitmap and rebuilds the form Region
 * when the size changes; mouse messages drive the buttons' hover and pressed states.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common;

/// <summary>
/// The instance holds the form's handle only while ShouldDrawNC allows it. It replaces and disposes
/// the form's Region itself. InitializeWindow must run before the handle is assigned, because the
/// mouse-leave and click paths in WndProc read the buttons that InitializeWindow creates.
/// </summary>
public class KFormManagerNativeWindow : NativeWindow, IDisposable
{
    // Fields
    private Form MyParentForm;
    /// <summary>
    /// This is the source of every setting read at paint time: DrawNCArea, VisualStyle, the
    /// schemes, the padding and the border shape. None of it is cached, so a change shows on the
    /// next Refresh or Paint.
    /// </summary>
    private KFormManager MyFormManager;
    /// <summary>
    /// InitializeWindow creates these buttons, and SetButtonsProperties places and sizes them on
    /// every resize and frame paint. A hidden button gets an empty size, and GetButtonAtPos then
    /// never returns it, because a zero-width Rectangle contains no point.
    /// </summary>
    private KCaptionButton MyCloseButton, MyMaximizeButton, MyMinimizeButton;
    /// <summary>
    /// This stays false until the first mouse move after entering, leaving, a button action or a
    /// size-changing system command. That first move only sets the flag and repaints; hit-testing
    /// of the buttons starts with the move after it.
    /// </summary>
    private bool IsMouseInForm;
    /// <summary>
    /// This is the button currently drawn hot or pressed, or null if there is none. A
    /// WM_NCLBUTTONUP runs a click only when this equals the button under the cursor. While it is
    /// non-null, caption double-clicks are swallowed.
    /// </summary>
    private KCaptionButton MyLastActiveButton;
    /// <summary>
    /// This is the MDI client, if the form has one. Its Paint event is routed to parent_Paint so
    /// the themed background also shows behind MDI children.
    /// </summary>
    private MdiClient MyMdiClient;
    /// <summary>
    /// IsMouseDown is set by a press on an enabled button and cleared on release or leave. While it
    /// is set, moving onto a fresh button shows that button Pressed instead of Hover.
    /// IsMouseTracking makes the TrackMouseEvent request happen once per stay; the leave messages
    /// clear it.
    /// </summary>
    private bool IsMouseDown, IsMouseTracking;
    /// <summary>
    /// This is a latch for ApplyCustomPaint. Once it is set to true, nothing in this class resets
    /// it.
    /// </summary>
    private bool applyCustomPaint;

    // Consts
    private const int WM_NCPAINT = 0x85;
    private const int WM_NCACTIVATE = 134;
    private const int WM_ACTIVATE = 0x06;
    private const int WM_SETTEXT = 0x0C;
    private const int WM_HELP = 0x53;
    private const int WM_NCCREATE = 0x81;
    private const int WM_NCMOUSEMOVE = 0xA0;
    private const int WM_NCLBUTTONDOWN = 0xA1;
    private const int WM_NCLBUTTONUP = 0xA2;
    private const int WM_NCLBUTTONDBLCLK = 0xA3;
    private const int WM_SYSCOMMAND = 0x112;
    private const int WM_INITMENU = 0x116;
    private const int WM_MOUSEMOVE = 0x200;
    private const int WM_NCMOUSELEAVE = 0x2A2;
    private const int WM_MOUSELEAVE = 0x2A3;
    private const int SC_MAXIMIZE = 0xF030;
    private const int SC_RESTORE = 0xF120;
    private const int SC_RESTORE_CAPTION = 0xF122;
    /// <summary>
    /// These flags are combined in one TrackMouseEvent request. TME_NONCLIENT asks for
    /// WM_NCMOUSELEAVE, so leaving the window over the frame also resets the button states.
    /// </summary>
    private const int TME_HOVER = 0x01;
    private const int TME_LEAVE = 0x02;
    private const int TME_NONCLIENT = 0x10;

    // Delegates
    public delegate bool EnumChildProc(IntPtr hwnd, IntPtr lParam);

    // DLI
    [DllImport("User32.dll", EntryPoint = "GetParent")]
    public static extern IntPtr GetParent(IntPtr hwnd);
    [DllImport("User32.dll", EntryPoint = "GetWindowText")]
    public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
    [DllImport("User32.dll", EntryPoint = "GetDCEx")]
    public static extern IntPtr GetDCEx(IntPtr hwnd, IntPtr hrgn, int flags);
    [DllImport("User32.dll", EntryPoint = "GetWindowDC")]
    public static extern IntPtr GetWindowDC(IntPtr hwnd);
    [DllImport("User32.dll", EntryPoint = "EnumChildWindows")]
    public static extern bool EnumChildWindows(IntPtr hWndParent, EnumChildProc lpEnumFunc, IntPtr lParam);
    [DllImport("User32.dll", EntryPoint = "GetClassName")]
    public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
    [DllImport("User32.dll", EntryPoint = "SendMessage")]
    public static extern void SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
    [DllImport("User32.dll")]
    internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    /// <summary>
    /// Empty strings for both names switch visual styles off for this window, so the themed system
    /// frame is not drawn. Null for both names restores the default theme. InitializeNC,
    /// ApplyCustomPaint and Dispose call it in these two forms.
    /// </summary>
    [DllImport("Uxtheme.dll", CharSet = CharSet.Auto)]
    internal static extern int SetWindowTheme(IntPtr hWnd, string subAppName, string subIdList);
    /// <summary>
    /// With PreserveSig false, a failing HRESULT is raised as an exception, and the BOOL out value
    /// comes back as the return value.
    /// </summary>
    [DllImport("dwmapi.dll", PreserveSig = false)]
    public static extern bool DwmIsCompositionEnabled();

    // Constructor
    public KFormManagerNativeWindow(Form parentForm, KFormManager parentKFormManager)
    {

        // If either argument is null, no form or manager is stored. WndProc then passes every
        // message through, while the other members still assume both are set.
        if (parentForm == null || parentKFormManager == null) return;

        MyFormManager = parentKFormManager;

        MyParentForm = parentForm;
        
        // The form is double buffered as soon as it is wrapped, so client-area painting by
        // parent_Paint does not flicker.
        DoubleBufferControl(MyParentForm);

    }

    // Methods

    // Refresh
    public virtual void Refresh()
    {
        // SendMessage runs synchronously. While the handle is assigned, this WM_NCPAINT comes
        // straight back into this class's WndProc; after ReleaseHandle it goes to the form's own
        // default frame painting. The guard skips forms that have no handle yet or are disposed.
        if (MyParentForm.IsHandleCreated && !MyParentForm.IsDisposed)
            SendMessage(this.MyParentForm.Handle, KFormManagerNativeWindow.WM_NCPAINT, IntPtr.Zero, IntPtr.Zero);
    }
    // Initialize Window
    public void InitializeWindow()
    {
        // The buttons are built before any layout or painting, because SetButtonsProperties,
        // GetButtonAtPos and DrawButtons all dereference them.
        MyCloseButton = new KCaptionButton(CaptionButtonTypes.Close, MyParentForm);
        MyMaximizeButton = new KCaptionButton(CaptionButtonTypes.Maximize, MyParentForm);
        MyMinimizeButton = new KCaptionButton(CaptionButtonTypes.Minimize, MyParentForm);

        // From here on, handle recreation reattaches the subclass through OnHandleCreated, and
        // handle destruction detaches it.
        this.SetHandles(MyParentForm);

        // This picks up an MdiClient that is already present. MyParentForm_ControlAdded handles
        // one that is added later.
        CheckMdiClient();

        MyParentForm.Load += MyParentForm_Load;
        MyParentForm.Resize += parent_Resize;
        MyParentForm.Paint += parent_Paint;
        MyParentForm.StyleChanged += parent_StyleChanged;
        MyParentForm.ControlAdded += MyParentForm_ControlAdded;
        MyParentForm.ControlRemoved += MyParentForm_ControlRemoved;
        MyParentForm.Layout += MyParentForm_Layout;
        MyParentForm.TextChanged += MyParentForm_TextChanged;
        
        // The buttons get their initial visibility and positions from the form's current flags.
        // The same layout is recomputed on every resize and in DrawFrame.
        SetButtonsProperties();
    }
    // Set Buttons Properties
    private void SetButtonsProperties()
    {
        // Without a ControlBox, all three buttons are hidden, and the later else branch also gives
        // them an empty size so they cannot be hit.
        if (!MyParentForm.ControlBox)
        {
            MyCloseButton.Visible = false;
            MyMinimizeButton.Visible = false;
            MyMaximizeButton.Visible = false;
        }
        else
        {
            MyCloseButton.Visible = true;
            MyMinimizeButton.Visible = true;
            MyMaximizeButton.Visible = true;

            // A button is hidden only when both minimizing and maximizing are off or the form is a
            // tool window; if only its own box is off, it stays visible but Disabled. For example,
            // with MinimizeBox false and MaximizeBox true, the minimize button shows greyed, and
            // the maximize button clears any earlier Disabled state.
            if (!MyParentForm.MinimizeBox || (MyParentForm.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
                MyParentForm.FormBorderStyle == FormBorderStyle.SizableToolWindow))
            {
                if (!MyParentForm.MaximizeBox || (MyParentForm.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
                    MyParentForm.FormBorderStyle == FormBorderStyle.SizableToolWindow))
                    MyMinimizeButton.Visible = false;
                else MyMinimizeButton.State = ControlStates.Disabled;
            }
            else
                if (MyMinimizeButton.State == ControlStates.Disabled) MyMinimizeButton.State = ControlStates.Default;

            if (!MyParentForm.MaximizeBox || (MyParentForm.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
                MyParentForm.FormBorderStyle == FormBorderStyle.SizableToolWindow))
            {
                if (!MyParentForm.MinimizeBox || (MyParentForm.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
                    MyParentForm.FormBorderStyle == FormBorderStyle.SizableToolWindow))
                    MyMaximizeButton.Visible = false;
                else MyMaximizeButton.State = ControlStates.Disabled;
            }
            else
                if (MyMaximizeButton.State == ControlStates.Disabled) MyMaximizeButton.State = ControlStates.Default;
        }

        // The layout below places the close button at the right edge, just inside the frame
        // border, centred vertically in the caption. The other two buttons line up to its left.
        if (MyParentForm.ControlBox)
        {
            MyCloseButton.CalculateButtonSize();

            int myVerticalScrollWidth = 0;
            // Check if the vertical scroll was visible
            if (MyParentForm.VerticalScroll.Visible)
                myVerticalScrollWidth = SystemInformation.VerticalScrollBarWidth;

            // The side border is half of the horizontal non-client width, with a visible vertical
            // scrollbar left out. Example: Width 416, ClientSize.Width 400 and no scrollbar give
            // (416 - 400 - 0) / 2 = 8.
            int myBorderWidth = (MyParentForm.Width - MyParentForm.ClientSize.Width - myVerticalScrollWidth) / 2;
            int myHorizontalScrollHeight = 0;
            // Check if the horizontal scroll was visible
            if (MyParentForm.HorizontalScroll.Visible)
                myHorizontalScrollHeight = SystemInformation.HorizontalScrollBarHeight;

            // The caption height is the vertical non-client height minus one bottom border, with
            // the horizontal scrollbar left out. Example: Height 339, client height 300 and border
            // 8 give 339 - 300 - 8 = 31, which still includes the top border.
            Rectangle myCaptionRectangle = new Rectangle(0, 0, MyParentForm.Width,
                (MyParentForm.Height - MyParentForm.ClientRectangle.Height - myBorderWidth - myHorizontalScrollHeight));

            switch (MyParentForm.FormBorderStyle)
            {
                case FormBorderStyle.Sizable:
                case FormBorderStyle.SizableToolWindow:
                    // Example: Width 400, close button 26x20, FrameBorderSize (4,4) and caption 30
                    // give X = 400 - 26 - 4 = 370 and Y = 4 + (30 - 4 - 20) / 2 = 7. Fixed styles
                    // use FixedFrameBorderSize in the same formula.
                    MyCloseButton.Location = new Point(MyParentForm.Width - MyCloseButton.Size.Width -
                        SystemInformation.FrameBorderSize.Width,
                        SystemInformation.FrameBorderSize.Height + (myCaptionRectangle.Height -
                        SystemInformation.FrameBorderSize.Height - MyCloseButton.Size.Height) / 2);
                    break;
                case FormBorderStyle.None:
                case FormBorderStyle.FixedSingle:
                case FormBorderStyle.Fixed3D:
                case FormBorderStyle.FixedDialog:
                case FormBorderStyle.FixedToolWindow:
                    MyCloseButton.Location = new Point(MyParentForm.Width - MyCloseButton.Size.Width -
                        SystemInformation.FixedFrameBorderSize.Width,
                        SystemInformation.FixedFrameBorderSize.Height + (myCaptionRectangle.Height -
                        SystemInformation.FixedFrameBorderSize.Height - MyCloseButton.Size.Height) / 2);
                    break;
            }
            // Tool windows, and forms with both boxes off, keep only the close button. The other
            // two are shrunk to nothing at the origin so hit-testing skips them, even though the
            // visibility code above may have left them Disabled but visible.
            if((!MyParentForm.MaximizeBox && !MyParentForm.MinimizeBox) || (MyParentForm.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
                    MyParentForm.FormBorderStyle == FormBorderStyle.SizableToolWindow))
            {
                MyMaximizeButton.Location = Point.Empty;
                MyMinimizeButton.Location = Point.Empty;
                
                MyMaximizeButton.Size = Size.Empty;
                MyMinimizeButton.Size = Size.Empty;
            }
            else
            {
                MyMaximizeButton.CalculateButtonSize();
                MyMinimizeButton.CalculateButtonSize();

                // Each button sits immediately left of the one before it, with no gap. Example:
                // close at X 370 and width 26 put maximize at 344 and, with the same width,
                // minimize at 318.
                MyMaximizeButton.Location = MyCloseButton.Location - new Size(MyCloseButton.Size.Width, 0);
                MyMinimizeButton.Location = MyMaximizeButton.Location - new Size(MyMaximizeButton.Size.Width, 0);
                
            }
        }
        else
        {
            // With no ControlBox, all three buttons collapse to empty rectangles at the origin, so
            // GetButtonAtPos returns null everywhere.
            MyCloseButton.Location = Point.Empty;
            MyMaximizeButton.Location = Point.Empty;
            MyMinimizeButton.Location = Point.Empty;

            MyCloseButton.Size = Size.Empty;
            MyMaximizeButton.Size = Size.Empty;
            MyMinimizeButton.Size = Size.Empty;
        }
    }
    //Apply Custom Paint
    public bool ApplyCustomPaint()
    {
        // The first call, on a version that qualifies, removes the window theme and sets the
        // latch. Every later call restores the theme with null arguments but leaves the latch
        // true. The result is the latch, so only an unqualified OS returns false.
        if (applyCustomPaint == false)
        {
            OperatingSystem myOS = Environment.OSVersion;
            // This accepts version 5.1 and later within major version 5, and any major version of
            // 6 or more. Version 5.0 skips everything and the method returns false.
            if (((myOS.Version.Major == 5) && (myOS.Version.Minor >= 1) || (myOS.Version.Major >= 6)))
            {
                try
                {
                    // A failure from the theme call is swallowed, and the latch is still set to
                    // true.
                    SetWindowTheme(MyParentForm.Handle, "", "");
                }
                catch { }
                applyCustomPaint = true;
            }
        }
        else
        {
            try
            {
                SetWindowTheme(MyParentForm.Handle, null, null);
            }
            catch { }
        }
        return applyCustomPaint;
    }

    // On TextChanged
    private void MyParentForm_TextChanged(object sender, EventArgs e)
    {
        // A new title changes the caption, which only this class draws while it owns the frame, so
        // the frame is repainted. Here only DrawNCArea is checked, not the full ShouldDrawNC.
        if (MyFormManager.DrawNCArea)
            Refresh();
    }
    // On Layout
    private void MyParentForm_Layout(object sender, LayoutEventArgs e)
    {
        // Docking changes the area that CalculateClientRectangle returns, so with FormAcceptDocks
        // every layout pass invalidates the whole client background.
        if (MyFormManager.ClientAreaDefinition == FormClientAreaDefinitions.FormAcceptDocks)
            MyParentForm.Invalidate();
    }
    // On Paint
    private void parent_Paint(object sender, PaintEventArgs e)
    {
        // This handler is shared by the form and its MdiClient. The sender decides which client
        // rectangle is painted, and the whole block is skipped unless the manager asks for client
        // drawing.
        if (MyFormManager.DrawClientArea)
        {
            // The area starts as the sender's client rectangle and is then shrunk either by docked
            // controls or by the manager's ClientAreaPadding.
            Rectangle MyDrawingArea = ((Control)sender).ClientRectangle;

            //Check the clienrectangle area definition
            if (MyFormManager.ClientAreaDefinition == FormClientAreaDefinitions.FormAcceptDocks)
                MyDrawingArea = this.CalculateClientRectangle(MyDrawingArea);
            else
            {
                // Example: client 400x300 with padding (10,5,10,5) becomes X 10, Y 5, Width 380,
                // Height 290.
                MyDrawingArea.X += MyFormManager.ClientAreaPadding.Left;
                MyDrawingArea.Y += MyFormManager.ClientAreaPadding.Top;
                MyDrawingArea.Height -= (MyFormManager.ClientAreaPadding.Top + MyFormManager.ClientAreaPadding.Bottom);
                MyDrawingArea.Width -= (MyFormManager.ClientAreaPadding.Left + MyFormManager.ClientAreaPadding.Right);
            }

            // Only an all-zero rectangle is skipped. A rectangle that padding has pushed to
            // negative size is not Empty and still reaches the painters below.
            if (MyDrawingArea != Rectangle.Empty)
            {
                switch (MyFormManager.VisualStyle)
                {
                    case ControlVisualStyles.Office2007:
                        // The shared painter's palette is replaced from the current scheme on
                        // every paint, so a scheme change takes effect immediately. DrawFrame and
                        // DrawButtons repeat the same assignment.
                        Office2007Schemes MyOffice2007Scheme = MyFormManager.FormOffice2007Scheme;
                        switch (MyOffice2007Scheme)
                        {
                            case Office2007Schemes.ClassicBlue:
                            case Office2007Schemes.ModernBlue:
                                MyOffice2007Painter.Colors = new Office2007BlueColors(); break;
                            case Office2007Schemes.ClassicBlack:
                            case Office2007Schemes.ModernBlack:
                                MyOffice2007Painter.Colors = new Office2007BlackColors(); break;
                            case Office2007Schemes.ClassicSilver:
                            case Office2007Schemes.ModernSilver:
                                MyOffice2007Painter.Colors = new Office2007SilverColors(); break;
                        }
                        // Modern schemes use the painter's own background. Classic schemes fill a
                        // two-colour linear gradient whose angle comes from the manager's
                        // BackgroundStyle, and the brush is disposed right after use.
                        switch (MyFormManager.FormOffice2007Scheme)
                        {
                            case Office2007Schemes.ModernBlue:
                            case Office2007Schemes.ModernSilver:
                            case Office2007Schemes.ModernBlack:
                                MyOffice2007Painter.DrawWord2007Background(e.Graphics, MyDrawingArea);
                                break;
                            case Office2007Schemes.ClassicBlue:
                            case Office2007Schemes.ClassicSilver:
                            case Office2007Schemes.ClassicBlack:
                                LinearGradientBrush MyLinearGradientBrush = new LinearGradientBrush(MyDrawingArea, MyOffice2007Painter.Colors.Word2007BackgroundLineColor,
                                    MyOffice2007Painter.Colors.Word2007BackgroundColor, MyFormManager.BackgroundStyle.GradientAngle);
                                e.Graphics.FillRectangle(MyLinearGradientBrush, MyDrawingArea);
                                MyLinearGradientBrush.Dispose();
                                break;
                        }
                        break;
                    case ControlVisualStyles.Office2003:
                        MyFormManager.BackgroundStyle.PaintOffice2003(e.Graphics, MyDrawingArea, MyFormManager.FormOffice2003Scheme, ControlStates.Default);
                        break;
                    case ControlVisualStyles.Custom:
                        MyFormManager.BackgroundStyle.Paint(e.Graphics, MyDrawingArea);
                        break;
                }
                // The background image is drawn last, over whichever fill ran. It uses the same
                // area, honours the sender's RightToLeft and is limited by the paint clip
                // rectangle.
                MyFormManager.BackgroundImageStyle.Paint(e.Graphics, MyDrawingArea, ((Control)sender).RightToLeft, e.ClipRectangle);
            }
        }
    }
    // On Load
    private void MyParentForm_Load(object sender, EventArgs e)
    {
        // The first frame is drawn once the form loads, when the handle exists and the layout is
        // final.
        if (this.ShouldDrawNC())
            Refresh();
    }
    // On Resize
    private void parent_Resize(object sender, EventArgs e)
    {
        // A resize moves the buttons and changes the frame, so the layout is recomputed before the
        // repaint.
        if (this.ShouldDrawNC())
        {
            this.SetButtonsProperties();
            Refresh();
        }
        // The whole client tree is invalidated even when the frame is not custom, because the
        // background fill depends on the current size.
        MyParentForm.Invalidate(true);
    }
    // On StyleChanged
    private void parent_StyleChanged(object sender, EventArgs e)
    {
        if (this.ShouldDrawNC())
            Refresh();
    }
    // CaptionButtonClick
    private void CaptionButtonClick(KCaptionButton MyButton)
    {
        // This runs from WM_NCLBUTTONUP when the release lands on the same enabled button that was
        // pressed.
        switch (MyButton.ButtonType)
        {
            case CaptionButtonTypes.Close:
                MyParentForm.Close();
                break;
            case CaptionButtonTypes.Maximize:
                // Maximize toggles between Maximized and Normal, so the same button also restores.
                // Clearing IsMouseInForm makes the next move repaint before hit-testing, since the
                // buttons move with the new size.
                MyParentForm.WindowState = (MyParentForm.WindowState == FormWindowState.Maximized ?
                    FormWindowState.Normal : FormWindowState.Maximized);
                IsMouseInForm = false;
                MyMaximizeButton.State = ControlStates.Default;
                break;
            case CaptionButtonTypes.Minimize:
                // The button is reset and the frame repainted before minimizing, so the frame
                // drawn last shows the button unpressed.
                MyButton.State = ControlStates.Default;
                Refresh();
                MyParentForm.WindowState = FormWindowState.Minimized;
                IsMouseInForm = false;
                break;
        }
        // After any action, no button is active any more, so a stray release cannot fire again.
        MyLastActiveButton = null;
    }
    // On ControlAdded
    private void MyParentForm_ControlAdded(object sender, ControlEventArgs e)
    {
        // Only an MdiClient is hooked. It gets the same double buffering and background painting
        // as the form, so MDI forms show the themed background.
        if (e.Control is MdiClient)
        {
            MyMdiClient = (MdiClient)e.Control;
            this.DoubleBufferControl(MyMdiClient);
            e.Control.Paint += parent_Paint;
        }
    }
    // On ControlRemoved
    private void MyParentForm_ControlRemoved(object sender, ControlEventArgs e)
    {
        if (e.Control is MdiClient)
        {
            // The handler is detached from the stored MdiClient, which is then forgotten, so
            // Dispose does not try to unhook it again.
            MyMdiClient.Paint -= parent_Paint;
            MyMdiClient = null;
        }
    }
    // Initialize NC Area
    public void InitializeNC()
    {
        // Depending on ShouldDrawNC, this either takes over the frame or hands it back to the
        // system. It can be called again at any time to switch modes.
        if (ShouldDrawNC())
        {
            try
            {                
                // Replacing the cached bitmap with a 1x1 one makes the next OnPaint see a size
                // mismatch, so it rebuilds both the bitmap and the form Region.
                if (MyFormBitmap != null)
                {
                    MyFormBitmap.Dispose();
                    MyFormBitmap = new Bitmap(1, 1);
                }
                // Assigning the handle subclasses the form's window, so WndProc sees its messages.
                // The theme is then switched off so the system does not draw the themed frame
                // underneath.
                AssignHandle(MyParentForm.Handle);
                SetWindowTheme(MyParentForm.Handle, "", "");
            }
            catch { }
        }
        else
        {
            try
            {
                // Releasing the handle returns message handling to the form. The theme is
                // restored, and the transparency key and custom Region are cleared so the standard
                // rectangular frame returns. The old Region is disposed only after it has been
                // detached.
                ReleaseHandle();
                SetWindowTheme(MyParentForm.Handle, null, null);
                MyParentForm.TransparencyKey = Color.Empty;
                Region myRegion = MyParentForm.Region;
                MyParentForm.Region = null;
                if(myRegion != null)
                    myRegion.Dispose();
            }
            catch { }
        }
    }
    // Should draw non client area
    private bool ShouldDrawNC()
    {
        // All custom frame painting depends on this check; WndProc, Load, Resize and StyleChanged
        // all call it again each time.
        if (MyFormManager.DrawNCArea == false)
            return false;
        // When glass detection is on and the major version is 6 or later, the answer depends only
        // on whether desktop composition is off. VisualStyle is not checked on this path.
        if (MyFormManager.DetectVistaGlass && Environment.OSVersion.Version.Major >= 6)
            return !DwmIsCompositionEnabled();
        // Otherwise the frame is custom-drawn only for the Office2007 visual style.
        if (MyFormManager.VisualStyle != ControlVisualStyles.Office2007)
            return false;
        return true;
    }

    // Check MdiClient
    private void CheckMdiClient()
    {
        // Only the first MdiClient found is used, and the loop stops there.
        foreach (Control myControl in MyParentForm.Controls)
        {
            if (myControl is MdiClient)
            {
                MyMdiClient = (MdiClient)myControl;
                this.DoubleBufferControl(MyMdiClient);
                myControl.Paint += parent_Paint;
                break;
            }
        }
    }
    // Double Buffer Control
    private void DoubleBufferControl(Control MyControl)
    {
        try
        {
            // SetStyle is protected on Control, so it is called through reflection to double
            // buffer a control this class does not derive from. Only a SecurityException is
            // swallowed; any other failure propagates.
            Type MyGenericTypeControl = typeof(Control);
            BindingFlags MyBindingFlags = BindingFlags.Instance | BindingFlags.NonPublic;
            System.Reflection.MethodInfo MyMethodInfo = MyGenericTypeControl.GetMethod("SetStyle", MyBindingFlags);
            object[] myArray = new object[] { ControlStyles.OptimizedDoubleBuffer, true };
            MyMethodInfo.Invoke(MyControl, myArray);
            object[] myArrayTwo = new object[] { ControlStyles.AllPaintingInWmPaint, true };
            MyMethodInfo.Invoke(MyControl, myArrayTwo);
        }
        catch (System.Security.SecurityException) { }
    }
    // On HandleCreated
    internal void OnHandleCreated(object sender, System.EventArgs e)
    {
        // When the form recreates its handle, the new handle has to be subclassed and unthemed
        // again, so this runs InitializeNC.
        if (ShouldDrawNC())
        {
            InitializeNC();
        }
    }
    // On HandleDestroyed
    internal void OnHandleDestroyed(object sender, System.EventArgs e)
    {
        // The subclass is detached from a handle that is going away; a later HandleCreated
        // reattaches it.
        ReleaseHandle();
    }
    // Set handles
    private void SetHandles(Control parent)
    {
        // SetHandles is called only by InitializeWindow, so calling InitializeWindow twice would
        // subscribe these handlers twice.
        parent.HandleCreated += new EventHandler(this.OnHandleCreated);
        parent.HandleDestroyed += new EventHandler(this.OnHandleDestroyed);
    }

    // WndProc
    protected override void WndProc(ref Message m)
    {
        // If no form was given, the window behaves exactly like the default one.
        if (MyParentForm == null)
        {
            base.WndProc(ref m);
            return;
        }

        // The check runs on every message, so turning DrawNCArea off or changing composition state
        // drops to default handling at once, even before InitializeNC detaches the handle.
        if (!ShouldDrawNC())
        {
            base.WndProc(ref m);
            return;
        }

        switch (m.Msg)
        {
            case WM_NCACTIVATE:
                {
                    // A wParam of exactly 1 marks the frame active. Returning 1 without calling
                    // base lets activation go ahead while keeping the system from drawing its own
                    // active or inactive frame.
                    this.MyFormActive = (m.WParam == new IntPtr(1));
                    Refresh();
                    m.Result = new IntPtr(1);
                    return;
                }
            // Activation of the window itself is left to the default handling; only the frame's
            // appearance is handled through WM_NCACTIVATE.
            case WM_ACTIVATE:
                {
                    base.WndProc(ref m);
                    return;
                }
            case WM_SETTEXT:
            case WM_HELP:
            case WM_INITMENU:
                {
                    // These messages can change the caption or its menu, so the custom frame is
                    // repainted and the message is still handled normally.
                    Refresh();
                    base.WndProc(ref m);
                    return;
                }
            case WM_NCPAINT:
                {
                    if (this.ShouldDrawNC())
                    {
                        // The device context covers the whole window, so OnPaint can draw the
                        // caption and borders in window coordinates starting at the top-left
                        // corner.
                        IntPtr hDC = GetDCEx(m.HWnd, IntPtr.Zero, 0x13);
                        Graphics g = Graphics.FromHdc(hDC);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        // The Graphics is disposed after the DC is released, and base is never
                        // called on this path, so the system frame is not painted over the custom
                        // one.
                        this.OnPaint(g);
                        ReleaseDC(m.HWnd, hDC);
                        g.Dispose();
                    }

                    else { base.WndProc(ref m); return; }
                    return;
                }
            case WM_NCLBUTTONDBLCLK:
                {
                    // While a button is active, the double-click is swallowed, so a double-click
                    // on a caption button does not reach the default caption handling that
                    // maximizes or restores the form.
                    if (this.MyLastActiveButton == null)
                        base.WndProc(ref m);
                    return;
                }
            case WM_NCMOUSEMOVE:
            case WM_MOUSEMOVE:
                {
                    // One TrackMouseEvent request is made per stay, so the window is sure to get a
                    // leave message. If the request fails, the flag stays false and the request is
                    // tried again on the next move.
                    if (!IsMouseTracking)
                    {
                        NativeMethods.TRACKMOUSEEVENT MyTrackMouseEvent = new NativeMethods.TRACKMOUSEEVENT();
                        MyTrackMouseEvent.dwFlags = TME_HOVER | TME_LEAVE | TME_NONCLIENT;
                        MyTrackMouseEvent.hwndTrack = this.Handle;
                        if (NativeMethods._TrackMouseEvent(MyTrackMouseEvent))
                            IsMouseTracking = true;
                        m.Result = IntPtr.Zero;
                    }
                    // In the designer, moves are only tracked and then handled by default, so
                    // buttons never light up at design time.
                    if ((this.MyParentForm.Site != null) && (this.MyParentForm.Site.DesignMode))
                    {
                        base.WndProc(ref m);
                        return;
                    }
                    // The first move after entering, or after a reset, takes the else branch. It
                    // only sets IsMouseInForm and repaints, and the message is not passed on.
                    if (this.IsMouseInForm)
                    {
                        // The cursor position is turned into window coordinates so it can be
                        // compared with the button rectangles that SetButtonsProperties computed.
                        Point myLocationLParam = this.GetLocationLParam(m.LParam);
                        KCaptionButton MyButton = this.GetButtonAtPos(myLocationLParam);
                        bool ShouldRefresh = false;

                        if (MyButton != null)
                        {
                            // Disabled buttons are ignored completely. They neither light up nor
                            // replace the active button, so the previous one keeps its state.
                            if (MyButton.State != ControlStates.Disabled)
                            {
                                if (MyButton != null)
                                {
                                    if (MyButton != MyLastActiveButton)
                                    {
                                        // A button is highlighted only when it is newly entered
                                        // and not already Hover or Pressed. If the mouse is still
                                        // held down from an earlier press, it shows Pressed
                                        // instead.
                                        if (MyButton.State != ControlStates.Hover && MyButton.State != ControlStates.Pressed)
                                        {
                                            if (IsMouseDown)
                                                MyButton.State = ControlStates.Pressed;
                                            else
                                                MyButton.State = ControlStates.Hover;
                                            ShouldRefresh = true;
                                        }
                                    }
                                }
                                // Moving from one button straight to another resets the old one,
                                // so two buttons are never shown hot at once.
                                if (MyLastActiveButton != MyButton)
                                {
                                    if (MyLastActiveButton != null)
                                    {
                                        MyLastActiveButton.State = ControlStates.Default;
                                        ShouldRefresh = true;
                                    }
                                }
                                MyLastActiveButton = MyButton;
                            }
                        }
                        else
                        {
                            // Leaving every button resets the last active one, unless it is
                            // Disabled or hidden, and a repaint is requested.
                            if (MyLastActiveButton != null)
                            {
                                if (MyLastActiveButton.State != ControlStates.Disabled && MyLastActiveButton.Visible)
                                    MyLastActiveButton.State = ControlStates.Default;
                                MyLastActiveButton = null;
                                ShouldRefresh = true;
                            }
                        }

                        // Any state change repaints and returns without default handling for this
                        // move.
                        if (ShouldRefresh)
                        {
                            this.Refresh();
                            return;
                        }

                        // Moves over no button go on to default handling, so the frame's cursors
                        // and normal behaviour still work. Moves over an unchanged button stop
                        // here.
                        if (MyButton == null)
                        {
                            base.WndProc(ref m);
                            return;
                        }

                    }
                    else
                    {
                        // The repaint on entry redraws the frame with all states fresh after a
                        // leave, a button action or a system command.
                        IsMouseInForm = true;
                        Refresh();
                    }
                    return;
                }
            case WM_MOUSELEAVE:
            case WM_NCMOUSELEAVE:
                {
                    // All mouse state returns to its starting point, and all three buttons go back
                    // to Default. The next move then starts tracking and the first-move path
                    // again.
                    IsMouseInForm = false;
                    IsMouseTracking = false;
                    IsMouseDown = false;

                    this.MyCloseButton.State = ControlStates.Default;
                    this.MyMaximizeButton.State = ControlStates.Default;
                    this.MyMinimizeButton.State = ControlStates.Default;
                    this.MyLastActiveButton = null;

                    this.Refresh();
                    base.WndProc(ref m);
                    return;
                }
            // The frame is repainted before the default creation handling, and the message is then
            // passed on.
            case WM_NCCREATE:
                {
                    Refresh();
                    base.WndProc(ref m);
                    return;
                }
            case WM_SYSCOMMAND:
                {
                    // These commands move or resize the frame. Clearing IsMouseInForm sends the
                    // next move through the first-move path, which repaints before hit-testing
                    // resumes.
                    // The low four bits are the system's own (a caption double-click sets them).
                    int SysCommand = (int)m.WParam & 0xFFF0;
                    if (SysCommand == SC_RESTORE)
                        IsMouseInForm = false;
                    else if (SysCommand == SC_RESTORE_CAPTION)
                        IsMouseInForm = false;
                    else if (SysCommand == SC_MAXIMIZE)
                        IsMouseInForm = false;
                    base.WndProc(ref m);
                    return;
                }
            case WM_NCLBUTTONDOWN:
            case WM_NCLBUTTONUP:
                {
                    // A form with no Site skips this branch and gets the button handling below. A
                    // sited form outside design mode sends presses and releases straight to
                    // default handling.
                    if ((this.MyParentForm.Site != null) && (!this.MyParentForm.Site.DesignMode))
                    {
                        base.WndProc(ref m);
                        return;
                    }

                    // Any release ends the pressed state, even when it happens away from a button.
                    if (m.Msg == WM_NCLBUTTONUP)
                    {
                        IsMouseDown = false;
                    }

                    Point myLocationLParam = this.GetLocationLParam(m.LParam);
                    KCaptionButton MyButton = this.GetButtonAtPos(myLocationLParam);
                    // A press on an enabled button marks it Pressed. A release over the same
                    // button that was last active shows it Hover and runs the action. In both
                    // cases the message is not passed on, so the system does not treat the button
                    // area as plain caption.
                    if (MyButton != null && MyButton.State != ControlStates.Disabled)
                    {
                        if (m.Msg == WM_NCLBUTTONDOWN)
                        {
                            MyButton.State = ControlStates.Pressed;
                            IsMouseDown = true;
                        }
                        else if (MyLastActiveButton == MyButton)
                        {
                            MyButton.State = ControlStates.Hover;
                            this.CaptionButtonClick(MyButton);
                        }
                        Refresh();
                    }
                    else
                    {
                        // While maximized, a press or release away from the buttons never reaches
                        // default handling; the frame is only repainted.
                        if (this.MyParentForm.WindowState == FormWindowState.Maximized)
                        {
                            Refresh();
                            MyLastActiveButton = MyButton;
                            return;
                        }
                        // Otherwise the default handling runs first, for example a caption drag,
                        // and the frame is repainted afterwards so its appearance catches up.
                        base.WndProc(ref m);
                        Refresh();
                    }
                    MyLastActiveButton = MyButton;
                    return;
                }


            default:
                {
                    base.WndProc(ref m);
                    return;
                }
        }
    }
    // Get point from lParam
    private Point GetLocationLParam(IntPtr lParam)
    {
        // The low and high 16 bits of lParam hold x and y. Example: 0x00C80190 is 13107600, which
        // gives 13107600 % 65536 = 400 and 13107600 / 65536 = 200.
        int LoWord = (int)lParam % 65536;
        int HiWord = (int)lParam / 65536;
        return this.ScreenToWindow(new Point(LoWord, HiWord));
    }
    // Screen point to window point
    private Point ScreenToWindow(Point scrPoint)
    {
        // Screen coordinates become window coordinates by subtracting the form's Location.
        // Example: screen (400,200) with the form at (100,50) gives (300,150).
        Point location = this.MyParentForm.Location;
        return new Point(scrPoint.X - location.X, scrPoint.Y - location.Y);
    }
    // Get Button At Position
    private KCaptionButton GetButtonAtPos(Point p)
    {
        Point ButtonPoint = Point.Empty;
        Rectangle ButtonRectangle = Rectangle.Empty;

        // In a mirrored right-to-left layout, x is reflected across the form width, so the
        // right-aligned button rectangles still match. Example: Width 400 and x 30 give 370, which
        // lands inside a close button at 370..396.
        if ((this.MyParentForm.RightToLeft == RightToLeft.Yes) && (this.MyParentForm.RightToLeftLayout))
            ButtonPoint = new Point(this.MyParentForm.Width - p.X, p.Y);
        else
            ButtonPoint = p;

        // The buttons are tested close first, then maximize, then minimize, and the first
        // rectangle that contains the point wins. Zero-size rectangles never contain a point.
        ButtonRectangle = new Rectangle(MyCloseButton.Location, MyCloseButton.Size);
        if (ButtonRectangle.Contains(ButtonPoint))
            return MyCloseButton;

        ButtonRectangle = new Rectangle(MyMaximizeButton.Location, MyMaximizeButton.Size);
        if (ButtonRectangle.Contains(ButtonPoint))
            return MyMaximizeButton;

        ButtonRectangle = new Rectangle(MyMinimizeButton.Location, MyMinimizeButton.Size);
        if (ButtonRectangle.Contains(ButtonPoint))
            return MyMinimizeButton;
        return null;
    }

    // Fields
    private bool MyFormActive = true;
    /// <summary>
    /// The first frame paint sees this 1x1 bitmap differ from the form size, so the full-size
    /// bitmap and the form Region are built on that paint.
    /// </summary>
    private Bitmap MyFormBitmap = new(1, 1);
    /// <summary>
    /// This size is used both for the drawn icon and as the horizontal gap that GetTextRectangle
    /// leaves in front of the title.
    /// </summary>
    private Size MyCaptionIconSize = new(16, 16);
    /// <summary>
    /// This painter is shared by the client background and the frame painting. Its Colors are
    /// reassigned from the scheme before each use.
    /// </summary>
    private Office2007Painter MyOffice2007Painter = new();
    // OnPaint
    protected virtual void OnPaint(Graphics g)
    {
        // Check if size has changed
        bool SizeChanged = false;
        // The frame bitmap is replaced only when the form's size has changed. At the same size the
        // old bitmap is reused and simply drawn over.
        if (MyFormBitmap.Size != MyParentForm.Size)
        {
            SizeChanged = true;
            MyFormBitmap.Dispose();
            MyFormBitmap = new Bitmap(MyParentForm.Size.Width, MyParentForm.Size.Height);
        }
        // Draw to bitmap
        Graphics myTempGraphics = Graphics.FromImage(MyFormBitmap);
        try
        {
            // The frame is drawn off-screen first and then copied to the window DC in one call, so
            // no partly drawn frame is ever shown.
            DrawFrame(myTempGraphics);
            g.DrawImage(MyFormBitmap, Point.Empty);

            // If the size has changed, rebuild the form region
            if (SizeChanged)
            {
                // The old Region is disposed before the new one is assigned.
                if (MyParentForm.Region != null)
                    MyParentForm.Region.Dispose();
                // DrawFrame leaves the caption area outside the border path, and the bottom border
                // strip outside it, filled with Magenta. Magenta is passed as the colour key here,
                // so the rounded corners can be cut out of the window's shape.
                MyParentForm.Region = BitmapRegion.ConvertBitmapToRegion(MyFormBitmap, Color.Magenta, TransparencyMode.ColorKeyTransparent);
            }
        }
        finally
        {
            myTempGraphics?.Dispose();
        }
    }
    // Draw Frame
    protected virtual void DrawFrame(Graphics MyGraphics)
    {
        // A borderless form gets no frame at all. The bitmap keeps whatever it held before.
        if (MyParentForm.FormBorderStyle == FormBorderStyle.None)
            return;

        // The path covers the whole form at the origin. It shapes the caption fills, the bottom
        // edge and the outer outline.
        GraphicsPath MyGraphicsPath = GetBorderPath(MyParentForm.Size, Point.Empty);

        // The button layout is refreshed here so DrawButtons and GetTextRectangle use positions
        // that match the current size and flags.
        this.SetButtonsProperties();

        Office2007Schemes MyOffice2007Scheme = MyFormManager.FormOffice2007Scheme;
        switch (MyOffice2007Scheme)
        {
            case Office2007Schemes.ClassicBlue:
            case Office2007Schemes.ModernBlue:
                MyOffice2007Painter.Colors = new Office2007BlueColors(); break;
            case Office2007Schemes.ClassicBlack:
            case Office2007Schemes.ModernBlack:
                MyOffice2007Painter.Colors = new Office2007BlackColors(); break;
            case Office2007Schemes.ClassicSilver:
            case Office2007Schemes.ModernSilver:
                MyOffice2007Painter.Colors = new Office2007SilverColors(); break;
        }

        int myVerticalScrollWidth = 0;
        // Check if the vertical scroll was visible
        if (MyParentForm.VerticalScroll.Visible)
            myVerticalScrollWidth = SystemInformation.VerticalScrollBarWidth;

        int myBorderWidth = (MyParentForm.Width - MyParentForm.ClientSize.Width - myVerticalScrollWidth) / 2;
        int myHorizontalScrollHeight = 0;
        // Check if the horizontal scroll was visible
        if (MyParentForm.HorizontalScroll.Visible)
            myHorizontalScrollHeight = SystemInformation.HorizontalScrollBarHeight;

        // This uses the same caption-height formula as SetButtonsProperties, so the caption that
        // is drawn and the button layout agree.
        Rectangle myCaptionRectangle = new Rectangle(0, 0, MyParentForm.Width,
            (MyParentForm.Height - MyParentForm.ClientRectangle.Height - myBorderWidth - myHorizontalScrollHeight));

        // The caption is split into an upper third and a lower two-thirds. Example: caption height
        // 30 gives an upper band from 0 to 10 and a lower band from 10 to 30.
        int myOffice2007SeparatorMiddle = myCaptionRectangle.Height / 3;
        // Magenta is painted first, and the fills below are clipped to the caption. Caption pixels
        // outside the border path therefore stay Magenta and are dropped from the Region.
        MyGraphics.FillRectangle(Brushes.Magenta, myCaptionRectangle);
        MyGraphics.SetClip(myCaptionRectangle);

        // Caption up

        LinearGradientBrush myUpLinearGradientBrush = null;
        // Each gradient brush's rectangle sets the span over which its colours run. Both brushes
        // fill the same border path under the caption clip.
        Rectangle UpRectangle = new Rectangle(0, 0, MyParentForm.Width, myOffice2007SeparatorMiddle);
        if (MyFormActive)
            myUpLinearGradientBrush = new LinearGradientBrush(UpRectangle,
                MyOffice2007Painter.Colors.CaptionActiveGradientUpBegin,
                MyOffice2007Painter.Colors.CaptionActiveGradientUpEnd, 90f);
        else
            myUpLinearGradientBrush = new LinearGradientBrush(UpRectangle,
                MyOffice2007Painter.Colors.CaptionDeActiveGradientUpBegin,
                MyOffice2007Painter.Colors.CaptionDeActiveGradientUpEnd, 90f);

        MyGraphics.FillPath(myUpLinearGradientBrush, MyGraphicsPath);
        myUpLinearGradientBrush.Dispose();

        // Caption down

        LinearGradientBrush myDownLinearGradientBrush = null;
        Rectangle DownRectangle = new Rectangle(0, myOffice2007SeparatorMiddle, MyParentForm.Width, myCaptionRectangle.Height - myOffice2007SeparatorMiddle);
        if (MyFormActive)
            myDownLinearGradientBrush = new LinearGradientBrush(DownRectangle,
                MyOffice2007Painter.Colors.CaptionActiveGradientDownBegin,
                MyOffice2007Painter.Colors.CaptionActiveGradientDownEnd, 90f);
        else
            myDownLinearGradientBrush = new LinearGradientBrush(DownRectangle,
                MyOffice2007Painter.Colors.CaptionDeActiveGradientDownBegin,
                MyOffice2007Painter.Colors.CaptionDeActiveGradientDownEnd, 90f);

        MyGraphics.FillPath(myDownLinearGradientBrush, MyGraphicsPath);
        myDownLinearGradientBrush.Dispose();

        // The clip is cleared so the side borders can be drawn below the caption.
        MyGraphics.ResetClip();

        SolidBrush myBrush = null;
        if (MyFormActive)
            myBrush = new SolidBrush(MyOffice2007Painter.Colors.FormActiveBorderIn);
        else
            myBrush = new SolidBrush(MyOffice2007Painter.Colors.FormDeActiveBorderIn);

        // The side borders are solid strips of the inner border colour, running from the caption
        // bottom to the form bottom. Their width is the frame border size that matches the border
        // style.
        Rectangle MyAreaRectangle = Rectangle.Empty;
        switch (this.MyParentForm.FormBorderStyle)
        {
            case FormBorderStyle.Sizable:
            case FormBorderStyle.SizableToolWindow:
                MyGraphics.FillRectangle(myBrush, new Rectangle(0, myCaptionRectangle.Height, SystemInformation.FrameBorderSize.Width, MyParentForm.Height - myCaptionRectangle.Height));
                MyGraphics.FillRectangle(myBrush, new Rectangle(MyParentForm.Width -
                    SystemInformation.FrameBorderSize.Width, myCaptionRectangle.Height,
                    SystemInformation.FrameBorderSize.Width, MyParentForm.Height - myCaptionRectangle.Height));
                // This strip starts one border height above the bottom edge. Its height reaches
                // past the form edge, so the clip covers the whole bottom border.
                MyAreaRectangle = new Rectangle(0, MyParentForm.Height - SystemInformation.FrameBorderSize.Height,
                    MyParentForm.Width, MyParentForm.Height);
                break;
            case FormBorderStyle.None:
            case FormBorderStyle.FixedSingle:
            case FormBorderStyle.Fixed3D:
            case FormBorderStyle.FixedDialog:
            case FormBorderStyle.FixedToolWindow:
                MyGraphics.FillRectangle(myBrush, new Rectangle(0, myCaptionRectangle.Height,
                    SystemInformation.FixedFrameBorderSize.Width, MyParentForm.Height - myCaptionRectangle.Height));
                MyGraphics.FillRectangle(myBrush, new Rectangle(MyParentForm.Width -
                    SystemInformation.FixedFrameBorderSize.Width, myCaptionRectangle.Height,
                    SystemInformation.FixedFrameBorderSize.Width, MyParentForm.Height - myCaptionRectangle.Height));
                MyAreaRectangle = new Rectangle(0, MyParentForm.Height - SystemInformation.FixedFrameBorderSize.Height,
                    MyParentForm.Width, MyParentForm.Height);
                break;
        }
        // Inside the bottom strip, Magenta goes down first and the border path is filled over it,
        // so the bottom corners follow the path's shape in the Region.
        MyGraphics.SetClip(MyAreaRectangle);
        MyGraphics.FillRectangle(Brushes.Magenta, MyAreaRectangle);

        MyGraphics.FillPath(myBrush, MyGraphicsPath);
        MyGraphics.ResetClip();

        Pen myPen = new Pen(myBrush);
        // A line in the inner border colour separates the caption from the client area.
        MyGraphics.DrawLine(myPen, 0, myCaptionRectangle.Height - 1, MyParentForm.Width, myCaptionRectangle.Height - 1);
        myPen.Dispose();

        myBrush.Dispose();

        Pen myPen2 = null;
        if (MyFormActive)
            myPen2 = new Pen(MyOffice2007Painter.Colors.FormActiveBorderOut);
        else
            myPen2 = new Pen(MyOffice2007Painter.Colors.FormDeActiveBorderOut);
        // The outer outline is drawn last, over all the fills, so the edge stays crisp.
        MyGraphics.DrawPath(myPen2, MyGraphicsPath);
        myPen2.Dispose();

        MyGraphicsPath.Dispose();

        // A fixed Segoe UI 10-point font is used for the title, whatever the form's Font is.
        Font MyFont = new Font("Segoe UI", 10f);
        StringFormat MyStringFormat = new StringFormat();
        MyStringFormat.Alignment = StringAlignment.Near;
        MyStringFormat.LineAlignment = StringAlignment.Center;
        MyStringFormat.FormatFlags |= StringFormatFlags.NoWrap;
        MyStringFormat.Trimming = StringTrimming.EllipsisCharacter;

        SolidBrush MyFontBrush = null;
        if (MyFormActive)
            MyFontBrush = new SolidBrush(MyOffice2007Painter.Colors.FormCaptionActiveFontColor);
        else
            MyFontBrush = new SolidBrush(MyOffice2007Painter.Colors.FormCaptionDeActiveFontColor);

        switch (MyParentForm.FormBorderStyle)
        {
            case FormBorderStyle.Sizable:
            case FormBorderStyle.SizableToolWindow:
                {
                    // Only sizable styles draw the icon, and only with a ControlBox. Fixed styles
                    // show the title starting at the border.
                    if (this.MyParentForm.ControlBox)
                        MyGraphics.DrawIcon(MyParentForm.Icon, this.GetIconRectangle(myCaptionRectangle));
                    // Right-to-left text direction is used only when the form is right-to-left
                    // without a mirrored layout. A mirrored layout keeps normal direction.
                    if (MyParentForm.RightToLeft == RightToLeft.Yes && (!MyParentForm.RightToLeftLayout))
                        MyStringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                    MyGraphics.DrawString(this.MyParentForm.Text, MyFont, MyFontBrush,
                        GetTextRectangle(myCaptionRectangle), MyStringFormat);
                    break;
                }
            case FormBorderStyle.None:
            case FormBorderStyle.FixedSingle:
            case FormBorderStyle.Fixed3D:
            case FormBorderStyle.FixedDialog:
            case FormBorderStyle.FixedToolWindow:
                {
                    if (MyParentForm.RightToLeft == RightToLeft.Yes && (!MyParentForm.RightToLeftLayout))
                        MyStringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                    MyGraphics.DrawString(this.MyParentForm.Text, MyFont, MyFontBrush,
                        GetTextRectangle(myCaptionRectangle), MyStringFormat);
                    break;
                }
        }

        // The brush, the format and the font are created on every frame paint and disposed here.
        MyFontBrush.Dispose();
        MyStringFormat.Dispose();
        MyFont.Dispose();

        // Should Draw Buttons

        DrawButtons(MyGraphics);
    }
    // Get icon rectangle
    private Rectangle GetIconRectangle(Rectangle MyCaptionRectangle)
    {
        // Only Sizable uses the resizable frame border. Every other style, including
        // SizableToolWindow, takes the default case. Example: caption height 30 and icon height 16
        // give a top of (30 - 16) / 2 = 7.
        switch (MyParentForm.FormBorderStyle)
        {
            case FormBorderStyle.Sizable:
                Size size = SystemInformation.FrameBorderSize;
                return new Rectangle(new Point(size.Width, (MyCaptionRectangle.Height - MyCaptionIconSize.Height) / 2), MyCaptionIconSize);
            default:
                return new Rectangle(new Point(SystemInformation.FixedFrameBorderSize.Width,
                    (MyCaptionRectangle.Height - MyCaptionIconSize.Height) / 2), MyCaptionIconSize);
        }
    }
    // Get the caption text rectangle
    private RectangleF GetTextRectangle(Rectangle MyCaptionRectangle)
    {
        // The title area runs from the left border to the buttons. The width subtracted for each
        // visible button and for the icon keeps the ellipsis trimming short of them.
        RectangleF TextRectangle = RectangleF.Empty;

        switch (MyParentForm.FormBorderStyle)
        {

            case FormBorderStyle.Sizable:
            case FormBorderStyle.SizableToolWindow:
                // Example: caption width 400, border 4, icon 16 and three 26-wide buttons give X =
                // 4 + 0 + 16 = 20 and Width = 400 - 78 - 16 - 8 = 298. With both boxes off, only
                // the close button's width is taken away.
                if (this.MyParentForm.ControlBox)
                {
                    if (!this.MyParentForm.MaximizeBox && !this.MyParentForm.MinimizeBox)
                    {
                        Size size = SystemInformation.FrameBorderSize;
                        TextRectangle = new RectangleF(size.Width + MyCaptionRectangle.X + MyCaptionIconSize.Width,
                            MyCaptionRectangle.Y, MyCaptionRectangle.Width - MyCloseButton.Size.Width -
                            MyCaptionIconSize.Width - SystemInformation.FrameBorderSize.Width * 2, MyCaptionRectangle.Height);
                    }
                    else
                    {
                        Size size = SystemInformation.FrameBorderSize;
                        TextRectangle = new RectangleF(size.Width + MyCaptionRectangle.X + MyCaptionIconSize.Width,
                            MyCaptionRectangle.Y, MyCaptionRectangle.Width - MyCloseButton.Size.Width -
                            MyMinimizeButton.Size.Width - MyMaximizeButton.Size.Width -
                            MyCaptionIconSize.Width - SystemInformation.FrameBorderSize.Width * 2, MyCaptionRectangle.Height);
                    }
                }
                else
                {
                    // Without a ControlBox, SetButtonsProperties has already zeroed the close
                    // button's size, so the text starts just inside the border and fills the width
                    // between the borders.
                    Size size = SystemInformation.FrameBorderSize;
                    TextRectangle = new RectangleF(size.Width + MyCaptionRectangle.X + MyCloseButton.Size.Width,
                        MyCaptionRectangle.Y, MyCaptionRectangle.Width - MyCloseButton.Size.Width -
                        SystemInformation.FrameBorderSize.Width * 2, MyCaptionRectangle.Height);
                }
                break;
            case FormBorderStyle.None:
            case FormBorderStyle.FixedSingle:
            case FormBorderStyle.Fixed3D:
            case FormBorderStyle.FixedDialog:
            case FormBorderStyle.FixedToolWindow:
                // Fixed styles draw no icon, so no icon width is reserved, and only the close
                // button's width is subtracted.
                if (this.MyParentForm.ControlBox)
                {
                    Size size = SystemInformation.FixedFrameBorderSize;
                    TextRectangle = new RectangleF(size.Width + MyCaptionRectangle.X, MyCaptionRectangle.Y,
                        MyCaptionRectangle.Width - MyCloseButton.Size.Width -
                        SystemInformation.FixedFrameBorderSize.Width * 2, MyCaptionRectangle.Height);
                }
                else
                {
                    // Without a ControlBox, the text may span the full caption width.
                    TextRectangle = new RectangleF(MyCaptionRectangle.X, MyCaptionRectangle.Y, MyCaptionRectangle.Width, MyCaptionRectangle.Height);
                }
                break;
        }

        return TextRectangle;
    }
    // Draw buttons on NC area
    protected virtual void DrawButtons(Graphics g)
    {
        // Buttons are drawn only for the Office2007 visual style, which is also the only style
        // that ShouldDrawNC enables on its normal path.
        if (MyFormManager.VisualStyle == ControlVisualStyles.Office2007)
        {
            bool IsBlackScheme = false;

            Office2007Schemes MyOffice2007Scheme = MyFormManager.FormOffice2007Scheme;
            switch (MyOffice2007Scheme)
            {
                case Office2007Schemes.ClassicBlue:
                case Office2007Schemes.ModernBlue:
                    MyOffice2007Painter.Colors = new Office2007BlueColors(); break;
                case Office2007Schemes.ClassicBlack:
                case Office2007Schemes.ModernBlack:
                    // The black schemes set a flag that tells DrawCaptionButton to use its
                    // alternative button background.
                    MyOffice2007Painter.Colors = new Office2007BlackColors(); IsBlackScheme = true; break;
                case Office2007Schemes.ClassicSilver:
                case Office2007Schemes.ModernSilver:
                    MyOffice2007Painter.Colors = new Office2007SilverColors(); break;
            }

            if (MyCloseButton.Visible)
            {
                // Paint Close Button Color
                if (MyCloseButton.State != ControlStates.Disabled)
                {
                    // Only the Hover and Pressed states draw a button background. In the Default
                    // state the glyph is drawn on the bare caption.
                    switch (MyCloseButton.State)
                    {
                        case ControlStates.Hover:
                            MyOffice2007Painter.DrawCaptionButton(g, new Rectangle(MyCloseButton.Location,
                                MyCloseButton.Size), CaptionButtonState.Hover, IsBlackScheme); break;
                        case ControlStates.Pressed:
                            MyOffice2007Painter.DrawCaptionButton(g, new Rectangle(MyCloseButton.Location,
                                MyCloseButton.Size), CaptionButtonState.Pressed, IsBlackScheme); break;
                    }

                    Bitmap MyBitmap = null;
                    switch (MyFormManager.FormOffice2007Scheme)
                    {
                        case Office2007Schemes.ClassicBlack:
                        case Office2007Schemes.ModernBlack:
                            MyBitmap = Properties.Resources.Office2007BlackCloseButton; break;
                        case Office2007Schemes.ClassicSilver:
                        case Office2007Schemes.ModernSilver:
                            MyBitmap = Properties.Resources.Office2007SilverCloseButton; break;
                        default:
                            MyBitmap = Properties.Resources.Office2007BlueCloseButton; break;
                    }

                    // The glyph is centred in the button. Example: button 26x20 at (370,7) with a
                    // 10x10 bitmap draws at (378,12). On an inactive form the glyph is drawn
                    // greyed with DrawImageDisabled.
                    if (MyFormActive == true)
                        g.DrawImage(MyBitmap, MyCloseButton.Location.X + (MyCloseButton.Size.Width - MyBitmap.Width) / 2,
                            MyCloseButton.Location.Y + (MyCloseButton.Size.Height - MyBitmap.Height) / 2, MyBitmap.Width, MyBitmap.Height);
                    else
                        ControlPaint.DrawImageDisabled(g, MyBitmap, MyCloseButton.Location.X +
                            (MyCloseButton.Size.Width - MyBitmap.Width) / 2, MyCloseButton.Location.Y +
                            (MyCloseButton.Size.Height - MyBitmap.Height) / 2, Color.Transparent);
                }
                else
                {
                    Bitmap MyBitmap = null;
                    switch (MyFormManager.FormOffice2007Scheme)
                    {
                        case Office2007Schemes.ClassicBlack:
                        case Office2007Schemes.ModernBlack:
                            MyBitmap = Properties.Resources.Office2007BlackCloseButton; break;
                        case Office2007Schemes.ClassicSilver:
                        case Office2007Schemes.ModernSilver:
                            MyBitmap = Properties.Resources.Office2007SilverCloseButton; break;
                        default:
                            MyBitmap = Properties.Resources.Office2007BlueCloseButton; break;
                    }

                    // A disabled button never gets a background, whatever the activation state,
                    // and its glyph is always drawn greyed.
                    ControlPaint.DrawImageDisabled(g, MyBitmap, MyCloseButton.Location.X + (MyCloseButton.Size.Width -
                        MyBitmap.Width) / 2, MyCloseButton.Location.Y + (MyCloseButton.Size.Height - MyBitmap.Height) / 2, Color.Transparent);
                }
            }
            if (MyMinimizeButton.Visible)
            {
                if (MyMinimizeButton.State != ControlStates.Disabled)
                {
                    switch (MyMinimizeButton.State)
                    {
                        case ControlStates.Hover:
                            MyOffice2007Painter.DrawCaptionButton(g, new Rectangle(MyMinimizeButton.Location,
                                MyMinimizeButton.Size), CaptionButtonState.Hover, IsBlackScheme); break;
                        case ControlStates.Pressed:
                            MyOffice2007Painter.DrawCaptionButton(g, new Rectangle(MyMinimizeButton.Location,
                                MyMinimizeButton.Size), CaptionButtonState.Pressed, IsBlackScheme); break;
                    }

                    Bitmap MyBitmap = null;
                    switch (MyFormManager.FormOffice2007Scheme)
                    {
                        case Office2007Schemes.ClassicBlack:
                        case Office2007Schemes.ModernBlack:
                            MyBitmap = Properties.Resources.Office2007BlackMinimizeButton; break;
                        case Office2007Schemes.ClassicSilver:
                        case Office2007Schemes.ModernSilver:
                            MyBitmap = Properties.Resources.Office2007SilverMinimizeButton; break;
                        default:
                            MyBitmap = Properties.Resources.Office2007BlueMinimizeButton; break;
                    }

                    if (MyFormActive == true)
                        g.DrawImage(MyBitmap, MyMinimizeButton.Location.X + (MyMinimizeButton.Size.Width - MyBitmap.Width) / 2,
                            MyMinimizeButton.Location.Y + (MyMinimizeButton.Size.Height - MyBitmap.Height) / 2, MyBitmap.Width, MyBitmap.Height);
                    else
                        ControlPaint.DrawImageDisabled(g, MyBitmap, MyMinimizeButton.Location.X +
                            (MyMinimizeButton.Size.Width - MyBitmap.Width) / 2, MyMinimizeButton.Location.Y +
                            (MyMinimizeButton.Size.Height - MyBitmap.Height) / 2, Color.Transparent);
                }
                else
                {
                    Bitmap MyBitmap = null;
                    switch (MyFormManager.FormOffice2007Scheme)
                    {
                        case Office2007Schemes.ClassicBlack:
                        case Office2007Schemes.ModernBlack:
                            MyBitmap = Properties.Resources.Office2007BlackMinimizeButton; break;
                        case Office2007Schemes.ClassicSilver:
                        case Office2007Schemes.ModernSilver:
                            MyBitmap = Properties.Resources.Office2007SilverMinimizeButton; break;
                        default:
                            MyBitmap = Properties.Resources.Office2007BlueMinimizeButton; break;
                    }
                    ControlPaint.DrawImageDisabled(g, MyBitmap, MyMinimizeButton.Location.X + (MyMinimizeButton.Size.Width -
                        MyBitmap.Width) / 2, MyMinimizeButton.Location.Y + (MyMinimizeButton.Size.Height -
                        MyBitmap.Height) / 2, Color.Transparent);
                }
            }
            if (MyMaximizeButton.Visible)
            {
                if (MyMaximizeButton.State != ControlStates.Disabled)
                {
                    switch (MyMaximizeButton.State)
                    {
                        case ControlStates.Hover:
                            MyOffice2007Painter.DrawCaptionButton(g, new Rectangle(MyMaximizeButton.Location,
                                MyMaximizeButton.Size), CaptionButtonState.Hover, IsBlackScheme); break;
                        case ControlStates.Pressed:
                            MyOffice2007Painter.DrawCaptionButton(g, new Rectangle(MyMaximizeButton.Location,
                                MyMaximizeButton.Size), CaptionButtonState.Pressed, IsBlackScheme); break;
                    }

                    Bitmap MyBitmap = null;
                    switch (MyFormManager.FormOffice2007Scheme)
                    {
                        case Office2007Schemes.ClassicBlack:
                        case Office2007Schemes.ModernBlack:
                            // While the form is maximized, the maximize button shows the Normal
                            // glyph, matching its restore action in CaptionButtonClick.
                            if (this.MyParentForm.WindowState == FormWindowState.Maximized)
                                MyBitmap = Properties.Resources.Office2007BlackNormalButton;
                            else
                                MyBitmap = Properties.Resources.Office2007BlackMaximizeButton;
                            break;
                        case Office2007Schemes.ClassicSilver:
                        case Office2007Schemes.ModernSilver:
                            if (this.MyParentForm.WindowState == FormWindowState.Maximized)
                                MyBitmap = Properties.Resources.Office2007SilverNormalButton;
                            else
                                MyBitmap = Properties.Resources.Office2007SilverMaximizeButton;
                            break;
                        default:
                            if (this.MyParentForm.WindowState == FormWindowState.Maximized)
                                MyBitmap = Properties.Resources.Office2007BlueNormalButton;
                            else
                                MyBitmap = Properties.Resources.Office2007BlueMaximizeButton;
                            break;
                    }

                    if (MyFormActive == true)
                        g.DrawImage(MyBitmap, MyMaximizeButton.Location.X + (MyMaximizeButton.Size.Width - MyBitmap.Width) / 2,
                            MyMaximizeButton.Location.Y + (MyMaximizeButton.Size.Height - MyBitmap.Height) / 2, MyBitmap.Width, MyBitmap.Height);
                    else
                        ControlPaint.DrawImageDisabled(g, MyBitmap, MyMaximizeButton.Location.X +
                            (MyMaximizeButton.Size.Width - MyBitmap.Width) / 2, MyMaximizeButton.Location.Y +
                            (MyMaximizeButton.Size.Height - MyBitmap.Height) / 2, Color.Transparent);
                }
                else
                {
                    Bitmap MyBitmap = null;
                    switch (MyFormManager.FormOffice2007Scheme)
                    {
                        case Office2007Schemes.ClassicBlack:
                        case Office2007Schemes.ModernBlack:
                            if (this.MyParentForm.WindowState == FormWindowState.Maximized)
                                MyBitmap = Properties.Resources.Office2007BlackNormalButton;
                            else
                                MyBitmap = Properties.Resources.Office2007BlackMaximizeButton;
                            break;
                        case Office2007Schemes.ClassicSilver:
                        case Office2007Schemes.ModernSilver:
                            if (this.MyParentForm.WindowState == FormWindowState.Maximized)
                                MyBitmap = Properties.Resources.Office2007SilverNormalButton;
                            else
                                MyBitmap = Properties.Resources.Office2007SilverMaximizeButton;
                            break;
                        default:
                            if (this.MyParentForm.WindowState == FormWindowState.Maximized)
                                MyBitmap = Properties.Resources.Office2007BlueNormalButton;
                            else
                                MyBitmap = Properties.Resources.Office2007BlueMaximizeButton;
                            break;
                    }
                    ControlPaint.DrawImageDisabled(g, MyBitmap, MyMaximizeButton.Location.X + (MyMaximizeButton.Size.Width -
                        MyBitmap.Width) / 2, MyMaximizeButton.Location.Y + (MyMaximizeButton.Size.Height -
                        MyBitmap.Height) / 2, Color.Transparent);
                }
            }
        }
    }

    // GetBorderPath
    private GraphicsPath GetBorderPath(Size MyPathSize, Point MyPathLocation)
    {
        // A fresh BorderStyle takes a copy of the manager's four corner shapes, so the path
        // follows the configured corners without changing the manager's own object.
        BorderStyle myBorderStyle = new BorderStyle();
        myBorderStyle.BorderShape.TopLeft = MyFormManager.BorderShape.TopLeft;
        myBorderStyle.BorderShape.TopRight = MyFormManager.BorderShape.TopRight;
        myBorderStyle.BorderShape.BottomLeft = MyFormManager.BorderShape.BottomLeft;
        myBorderStyle.BorderShape.BottomRight = MyFormManager.BorderShape.BottomRight;

        // The first rectangle spans the whole form. The second, a square twice the system caption
        // height on each side at the same origin, is passed along as given.
        return myBorderStyle.GetGraphicsPath(new Rectangle(MyPathLocation, MyPathSize),
            new Rectangle(MyPathLocation, new Size(SystemInformation.CaptionHeight * 2,
                SystemInformation.CaptionHeight * 2)));
    }
    // Calculate client rectangle
    private Rectangle CalculateClientRectangle(Rectangle MyRectangle)
    {
        // The margins are the total size of the visible docked controls on each side. Fill and
        // None docking add nothing. Example: client 400x300 with a 25-high top bar and a 22-high
        // bottom bar gives (0,25,400,253).
        Padding MyPadding = Padding.Empty;

        if (MyParentForm != null)
        {
            foreach (Control control in MyParentForm.Controls)
            {
                if (control.Visible)
                {
                    switch (control.Dock)
                    {
                        case DockStyle.Bottom:
                            MyPadding.Bottom += control.Height;
                            break;
                        case DockStyle.Left:
                            MyPadding.Left += control.Width;
                            break;
                        case DockStyle.Right:
                            MyPadding.Right += control.Width;
                            break;
                        case DockStyle.Top:
                            MyPadding.Top += control.Height;
                            break;
                    }
                }
            }
        }

        MyRectangle.X += MyPadding.Left;
        MyRectangle.Y += MyPadding.Top;
        MyRectangle.Height -= MyPadding.Top + MyPadding.Bottom;
        MyRectangle.Width -= MyPadding.Left + MyPadding.Right;

        return MyRectangle;
    }

    // Dispose
    public virtual void Dispose()
    {
        // The handle is released first, so no more messages reach WndProc while the state below is
        // torn down.
        if (this.Handle != IntPtr.Zero)
            this.ReleaseHandle();

        // Each handler added by InitializeWindow, by SetHandles and on the MdiClient is removed,
        // so the form no longer keeps this object alive through its events.
        MyParentForm.Load -= this.MyParentForm_Load;
        MyParentForm.Resize -= this.parent_Resize;
        MyParentForm.Paint -= this.parent_Paint;
        MyParentForm.StyleChanged -= this.parent_StyleChanged;
        MyParentForm.ControlAdded -= this.MyParentForm_ControlAdded;
        MyParentForm.ControlRemoved -= this.MyParentForm_ControlRemoved;
        MyParentForm.Layout -= this.MyParentForm_Layout;
        MyParentForm.TextChanged -= this.MyParentForm_TextChanged;
        if (MyMdiClient != null)
            MyMdiClient.Paint -= this.parent_Paint;

        MyParentForm.HandleCreated -= this.OnHandleCreated;
        MyParentForm.HandleDestroyed -= this.OnHandleDestroyed;

        if (MyFormBitmap != null)
            MyFormBitmap.Dispose();

        // The shaped Region is taken off before it is disposed, and the theme is restored only in
        // this case.
        if (MyParentForm.Region != null)
        {
            Region tempRegion = MyParentForm.Region;
            MyParentForm.Region = null;
            tempRegion.Dispose();
            SetWindowTheme(MyParentForm.Handle, null, null);
        }

        // With the handle released, this WM_NCPAINT goes to the form's default handling, which
        // repaints the standard frame. The client tree is then invalidated to clear the custom
        // background.
        this.Refresh();
        MyParentForm.Invalidate(true);
    }
}
