/*
 * Builds JSON-RPC 2.0 reply text. Each method fills an ExpandoObject with method, id, the fixed
 * jsonrpc version and one payload member, then serializes it with Jil's dynamic serializer. The
 * two methods differ only in whether the payload key is result or error.
 */
using System.Dynamic;

namespace Telrelix.Launcher.Helpers
{
    public static class JsonHelper
    {
        public static string GetRpcJson(string id, string method, object result)
        {
            // Members added to an ExpandoObject become the JSON keys, so the names set below are
            // exactly the names written out.
            dynamic json = new ExpandoObject();
            json.method = method;
            json.id = id;
            json.jsonrpc = "2.0";
            json.result = result;
            return Jil.JSON.SerializeDynamic(json);
        }

        public static string GetRpcErrorJson(string id, string method, object error)
        {
            dynamic json = new ExpandoObject();
            json.method = method;
            json.id = id;
            json.jsonrpc = "2.0";
            json.error = error;
            return Jil.JSON.SerializeDynamic(json);
        }
    }
}
