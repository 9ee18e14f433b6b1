using Telrelix.Launcher.Helpers;
using Telrelix.Launcher.Processor;
using Microsoft.Web.WebView2.WinForms;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Telrelix.Launcher;

// The launcher's window: one web view holding the web UI, laid out and resized by FormHelper.
internal class MainForm : Form
{
    private static readonly Logger logger = LogManager.GetCurrentClassLogger();
    private const int WM_NCCALCSIZE = 0x83, WM_NCHITTEST = 0x84;
    private readonly WebView2 webView = new();
    private readonly List<WebBrowser> webBrowsers = new();
    private readonly CancellationTokenSource tokenSource = new();
    internal FormHelper FormHelper { get; }
    internal BaseProcessor Processor { get; }

    internal MainForm()
    {
        StartPosition = FormStartPosition.Manual;
        MaximizeBox = false;
        Controls.Add(webView);
        FormHelper = new FormHelper(this, webView, webBrowsers);
        Processor = new WindowProcessor(tokenSource.Token, webView, FormHelper);
        Load += MainForm_Load;
        SizeChanged += (sender, e) => FormHelper.SizeChanged();
        FormClosing += (sender, e) =>
        {
            FormHelper.SaveFormSizeLocation();
            tokenSource.Cancel();
        };
    }

    private async void MainForm_Load(object sender, EventArgs e)
    {
        FormHelper.InitializeWindow();
        // The launcher starts fixed-size; InitializeWindow has already set its border.
        FormHelper.SetSizeAndLocation(false, initialize: true);
        try
        {
            await webView.EnsureCoreWebView2Async();
        }
        catch (Exception ex)
        {
            logger.Warn(ex);
        }
    }

    protected override void WndProc(ref Message m)
    {
        // The whole window is client area: the web UI draws its own title bar and frame.
        if (m.Msg == WM_NCCALCSIZE && m.WParam != IntPtr.Zero) return;
        base.WndProc(ref m);
        if (m.Msg == WM_NCHITTEST)
        {
            // The border strips around the web view resize the window when it is resizable.
            nint result = FormHelper.GetMessageResult(PointToClient(new Point(unchecked((int)(long)m.LParam))));
            if (result != 0) m.Result = result;
        }
        else if (m.Msg == SingleInstanceHelper.WM_SHOWFIRSTINSTANCE)
        {
            FormHelper.ShowToFront(Handle);
        }
    }
}
