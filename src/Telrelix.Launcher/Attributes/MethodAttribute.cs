/*
 * Attribute that can be placed several times on one method; each use records a required method
 * name and a version string, and read-only properties expose both.
 */
using System;
using Telrelix.Launcher.Helpers;

namespace Telrelix.Launcher.Attributes
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class MethodAttribute : Attribute
    {
        public MethodAttribute(string method, string version)
        {
            // Null is checked before the helper is called, so the helper never sees null; any
            // value it reports as zero or nothing is also rejected with ArgumentException.
            if (method == null || FunctionHelper.IsZeroOrNothing(method))
            {
                throw new ArgumentException("The argument 'method' must be specified.");
            }

            this.Method = method;
            // Version has no check and may be null.
            this.Version = version;
        }

        public string Method { get; private set; }
        public string Version { get; private set; }
    }
}
