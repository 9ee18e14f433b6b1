// Stand-in for the WebView2 control and its runtime (the renderer), which these machines lack,
// compiled in place of the Microsoft.Web.WebView2 package when not building on Windows. It holds
// only the members the launcher calls. CoreWebView2.PostWebMessageAsJson writes each message as
// one line to standard output; in place of the page, each line read from standard input is raised
// as WebMessageReceived on the UI thread. The end of input ends the reading.
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        public void PostWebMessageAsJson(string webMessageAsJson)
        {
            Console.Out.WriteLine(webMessageAsJson);
        }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        internal CoreWebView2WebMessageReceivedEventArgs(string webMessageAsJson)
        {
            WebMessageAsJson = webMessageAsJson;
        }

        public string WebMessageAsJson { get; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public Color DefaultBackgroundColor { get; set; }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
                var input = Console.In;
                new Thread(() => ReadMessages(input)) { IsBackground = true }.Start();
            }
            return Task.CompletedTask;
        }

        private void ReadMessages(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                var message = new CoreWebView2WebMessageReceivedEventArgs(line);
                BeginInvoke(new MethodInvoker(() => WebMessageReceived?.Invoke(this, message)));
            }
        }
    }
}
