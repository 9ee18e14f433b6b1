/*
 * Defines a tag that marks a method as the handler for a named request at a given version, and the
 * stored pair of parameter type and delegate for each registered handler.
 */
using Telrelix.Launcher.Helpers;
using System;

namespace Telrelix.Launcher.Processor
{
    /// <summary>
    /// AllowMultiple lets one method answer several names or versions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class MethodAttribute : Attribute
    {
        public MethodAttribute(string method, string version)
        {
            if (method == null || method.IsZeroOrNothing())
            {
                throw new ArgumentException("The argument 'method' must be specified.");
            }

            Method = method;
            Version = version;
        }

        public string Method { get; private set; }

        public string Version { get; private set; }
    }

    class MethodInfo
    {
        public Type DataType { get; set; }

        public Delegate Method { get; set; }
    }
}
