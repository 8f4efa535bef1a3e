using System;
using System.Runtime.InteropServices;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Win32 calls and constants used by the drop down popup and the form manager's native
    /// window.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Places a window above all windows that are not top-most, and keeps it there.
        /// </summary>
        internal static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        internal const uint SWP_NOSIZE = 0x0001;
        internal const uint SWP_NOMOVE = 0x0002;
        internal const uint SWP_SHOWWINDOW = 0x0040;

        internal const int SW_SHOWNOACTIVATE = 4;

        internal const int WM_NCACTIVATE = 0x0086;
        internal const int WM_ENTERMENULOOP = 0x0211;
        internal const int WM_EXITMENULOOP = 0x0212;

        internal const uint WS_POPUP = 0x80000000;
        internal const uint WS_CLIPSIBLINGS = 0x04000000;
        internal const int WS_EX_TOOLWINDOW = 0x00000080;
        internal const int WS_EX_LAYERED = 0x00080000;

        internal const int LWA_COLORKEY = 0x00000001;
        internal const int LWA_ALPHA = 0x00000002;

        internal const int SPI_GETMENUANIMATION = 0x1002;

        [DllImport("user32.dll")]
        internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// crKey is a Win32 COLORREF, as ColorTranslator.ToWin32 gives it.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool SetLayeredWindowAttributes(IntPtr hwnd, int crKey, byte bAlpha, int dwFlags);

        /// <summary>
        /// Returns the window's previous parent.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        internal static extern bool SystemParametersInfo(int uiAction, int uiParam, IntPtr pvParam, int fWinIni);

        /// <summary>
        /// Asks for WM_MOUSELEAVE / WM_NCMOUSELEAVE (and hover) messages for the window in
        /// lpEventTrack.hwndTrack.
        /// </summary>
        [DllImport("comctl32.dll")]
        internal static extern bool _TrackMouseEvent(TRACKMOUSEEVENT lpEventTrack);

        /// <summary>
        /// A class, so it is passed to _TrackMouseEvent by reference. cbSize is filled in by the
        /// constructor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class TRACKMOUSEEVENT
        {
            public int cbSize;
            public int dwFlags;
            public IntPtr hwndTrack;
            public int dwHoverTime;

            public TRACKMOUSEEVENT()
            {
                cbSize = Marshal.SizeOf(typeof(TRACKMOUSEEVENT));
            }
        }
    }
}
