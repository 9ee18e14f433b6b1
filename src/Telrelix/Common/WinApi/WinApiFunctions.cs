using System;
using System.Runtime.InteropServices;

namespace Telrelix.Common.WinApi;

// связь с WinApi-функциями
// ReSharper disable InconsistentNaming
public static class WinApiFunctions
{
    // необходимы для перемещения окна по экрану
    public const int WM_NCLBUTTONDOWN = 0xA1;
    public const int HT_CAPTION = 0x2;

    /// <summary>
    /// Sent after ReleaseCapture as WM_NCLBUTTONDOWN with HT_CAPTION, so Windows drags the
    /// borderless window as if by its title bar.
    /// </summary>
    [DllImportAttribute("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

    [DllImportAttribute("user32.dll", EntryPoint = "ReleaseCapture")]
    public static extern bool ReleaseCapture();
}
// ReSharper restore InconsistentNaming
