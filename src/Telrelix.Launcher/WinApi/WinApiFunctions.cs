/*
 * Declares P/Invoke entry points into user32 and the constants passed with them.
 * SingleInstanceHelper uses RegisterWindowMessage to get a shared message id and PostMessage with
 * HWND_BROADCAST to signal other windows. The other imports send messages, release mouse capture,
 * read the double-click time, and show or bring a window to the foreground.
 */
using System;
using System.Runtime.InteropServices;

namespace Telrelix.Launcher.WinApi
{
    public static class WinApiFunctions
    {
        /// <summary>
        /// HT_CAPTION is the Win32 hit-test value for a window's caption (title bar) area.
        /// </summary>
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Used as a window handle, HWND_BROADCAST addresses a message to all top-level windows.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;
        /// <summary>
        /// SW_ values are ShowWindow nCmdShow codes: 1 shows the window normally and 3 shows it
        /// maximized.
        /// </summary>
        public const int SW_SHOWNORMAL = 1;
        public const int SW_SHOWMAXIMIZED = 3;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "GetDoubleClickTime")]
        public static extern uint GetDoubleClickTime();

        /// <summary>
        /// Returns the same message id in every process that registers the same string, or 0 on
        /// failure.
        /// </summary>
        [DllImportAttribute("user32", EntryPoint = "RegisterWindowMessage")]
        public static extern int RegisterWindowMessage(string message);

        /// <summary>
        /// PostMessage queues the message and returns at once, while SendMessage waits for it to be
        /// handled.
        /// </summary>
        [DllImportAttribute("user32", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
