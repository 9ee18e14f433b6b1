using Telrelix.Launcher.Helpers;
using Microsoft.Web.WebView2.WinForms;
using NLog;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Telrelix.Launcher.Processor
{
    class BaseProcessor
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        private readonly WebView2 webView;
        internal readonly CancellationToken token;

        // 서버 버전의 제한없는 통신을 보장하기 위함입니다.
        internal const string ANY_VERSION = "ANY_VER";

        // 언제 서버가 구버전의 웹을 요청할 수 있으므로 클라이언트 자신의 버전을 명시하여
        // 서버 수준의 호환성을 유지합니다.
        internal const string LAUNCHER_VERSION = "1.0.1";

        internal BaseProcessor(CancellationToken token, WebView2 webView)
        {
            logger.Trace(string.Empty);

            this.token = token;
            this.webView = webView;
        }

        internal void SendRpcJson(string msg)
        {
            logger.Trace(msg);

            // Failures are only logged, so a lost message never throws back to the sender.
            try
            {
                // PostWebMessageAsJson must run on the control's UI thread, so the call is wrapped
                // to be marshalled there.
                var sendWebMessage = new MethodInvoker(() =>
                {
                    webView.CoreWebView2.PostWebMessageAsJson(msg);
                });

                // From a worker thread Invoke blocks until the UI thread has posted the message.
                if (webView.InvokeRequired)
                    webView.Invoke(sendWebMessage);
                else
                    sendWebMessage.Invoke();
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
        }
    }
}
