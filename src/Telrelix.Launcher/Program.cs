using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telrelix.Launcher.Helpers;

// SingleInstanceHelper names its mutex and window message after this GUID.
[assembly: Guid("1d4e3d82-5167-4e59-bf31-70148277a114")]

namespace Telrelix.Launcher;

static class Program
{
    [STAThread]
    static void Main()
    {
        // A second copy only brings the first one's window to the front.
        if (!SingleInstanceHelper.Start())
        {
            SingleInstanceHelper.ShowFirstInstance();
            return;
        }
        Application.Run(new MainForm());
        SingleInstanceHelper.Stop();
    }
}
