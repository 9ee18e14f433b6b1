using Telrelix.Common.WinApi;
using Telrelix.Launcher.Helpers;
using Microsoft.Web.WebView2.WinForms;
using System.Threading;

namespace Telrelix.Launcher.Processor
{
    /// <summary>
    /// The main window's handlers: the web UI draws its own title bar and asks for these.
    /// </summary>
    class WindowProcessor : BaseProcessor
    {
        private readonly FormHelper formHelper;

        internal WindowProcessor(CancellationToken token, WebView2 webView, FormHelper formHelper) : base(token, webView)
        {
            this.formHelper = formHelper;
        }

        [Method("zoomWindow", ANY_VERSION)]
        private void ZoomWindow()
        {
            formHelper.ZoomWindow();
        }

        [Method("setResizable", ANY_VERSION)]
        private void SetResizable(bool isResizable)
        {
            formHelper.SetSizeAndLocation(isResizable);
        }

        [Method("dragWindow", ANY_VERSION)]
        private void DragWindow()
        {
            // Windows then drags the window as if by its title bar.
            WinApiFunctions.ReleaseCapture();
            WinApiFunctions.SendMessage(formHelper.Form.Handle, WinApiFunctions.WM_NCLBUTTONDOWN, WinApiFunctions.HT_CAPTION, 0);
        }
    }
}
