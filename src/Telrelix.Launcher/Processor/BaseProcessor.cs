/*
 * Routes JSON-RPC style messages from a WebView2 page to tagged handler methods and posts replies
 * back. The constructor scans the concrete type's methods for Method tags, fills a table keyed by
 * name and version, then subscribes to incoming web messages. Each request is parsed, matched to a
 * handler, has its params converted to the handler's first parameter type, and is invoked. The
 * result or an error code goes out through SendRpcJson, which marshals onto the UI thread.
 */
using Telrelix.Launcher.Helpers;
using Microsoft.Web.WebView2.WinForms;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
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

        /// <summary>
        /// A later tag with the same name and version pair overwrites an earlier one, because the
        /// indexer assignment replaces existing entries.
        /// </summary>
        private readonly Dictionary<(string method, string version), MethodInfo> methods = new();

        internal BaseProcessor(CancellationToken token, WebView2 webView)
        {
            logger.Trace(string.Empty);

            this.token = token;
            this.webView = webView;

            // Each [Method] tag on the processor's own methods registers it for that name and version.
            foreach (var method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var types = method.GetParameters().Select(parameter => parameter.ParameterType).ToList();
                foreach (var attribute in method.GetCustomAttributes<MethodAttribute>())
                {
                    // DataType keeps only the first parameter's type, while the delegate type is
                    // built from all parameter types plus the return type and bound to this
                    // instance; a void handler therefore gets an Action type.
                    methods[(attribute.Method, attribute.Version)] = new MethodInfo
                    {
                        DataType = types.FirstOrDefault(),
                        Method = method.CreateDelegate(Expression.GetDelegateType(types.Append(method.ReturnType).ToArray()), this)
                    };
                }
            }
            webView.WebMessageReceived += (sender, e) => ReceiveRpcJson(e.WebMessageAsJson);
        }

        private void ReceiveRpcJson(string msg)
        {
            logger.Trace(msg);
            // Once cancelled, incoming messages are dropped without any reply.
            if (token.IsCancellationRequested) return;

            string id, method, version;
            dynamic data;
            try
            {
                dynamic request = Jil.JSON.DeserializeDynamic(msg);
                id = request.id;
                method = request.method;
                version = request.version;
                data = request.@params;
            }
            catch (Exception ex)
            {
                // Not a JSON-RPC request, so there is no id to answer to.
                logger.Warn(ex);
                return;
            }

            // A handler for the request's own version is preferred to one for any version.
            if (!methods.TryGetValue((method, version), out var handler) && !methods.TryGetValue((method, ANY_VERSION), out handler))
            {
                SendRpcJson(JsonHelper.GetRpcErrorJson(id, method, new { code = -32601, message = "Method not found" }));
                return;
            }
            object[] args;
            try
            {
                // Params are round-tripped through JSON text so the dynamic value becomes an
                // instance of the handler's declared type; a parameterless handler gets no
                // arguments and any params are ignored.
                args = handler.DataType == null ? new object[0] : new[] { Jil.JSON.Deserialize(Jil.JSON.SerializeDynamic(data), handler.DataType) };
            }
            catch (Exception ex)
            {
                SendRpcJson(JsonHelper.GetRpcErrorJson(id, method, new { code = -32602, message = ex.Message }));
                return;
            }
            try
            {
                SendRpcJson(JsonHelper.GetRpcJson(id, method, handler.Method.DynamicInvoke(args)));
            }
            catch (Exception ex)
            {
                // DynamicInvoke wraps a handler's exception in TargetInvocationException, so the
                // inner exception's message is reported when present.
                SendRpcJson(JsonHelper.GetRpcErrorJson(id, method, new { code = -32603, message = (ex.InnerException ?? ex).Message }));
            }
        }

        internal void SendRpcJson(string msg)
        {
            logger.Trace(msg);

            try
            {
                var sendWebMessage = new MethodInvoker(() =>
                {
                    webView.CoreWebView2.PostWebMessageAsJson(msg);
                });

                // PostWebMessageAsJson must run on the thread that owns the control; Invoke blocks
                // the caller until it has run there.
                if (webView.InvokeRequired)
                    webView.Invoke(sendWebMessage);
                else
                    sendWebMessage.Invoke();
            }
            catch (Exception ex)
            {
                // Send failures are only logged, so callers never see them.
                logger.Warn(ex);
            }
        }
    }
}
