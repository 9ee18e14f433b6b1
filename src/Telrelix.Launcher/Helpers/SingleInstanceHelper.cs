using System.Reflection;

namespace Telrelix.Launcher.Helpers
{
    using Telrelix.Launcher.WinApi;
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;


    /// <summary>
    /// The utility class for running your C# WINFORM application as a single process with single instance.
    /// </summary>
    public static class SingleInstanceHelper
    {
        /// <summary>
        /// A special custom windows message that is going to register for being registered by calling the corresponding win32 api: RegisterWindowMessage().
        /// </summary>
        public static readonly int WM_SHOWFIRSTINSTANCE = RegisterWindowMessage("WM_SHOWFIRSTINSTANCE|{0}", GetAssemblyGuid());

        /// <summary>
        /// The mutex.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// Gets the GUID of the entry assembly, or an empty string if it has none.
        /// </summary>
        public static string GetAssemblyGuid()
        {
            // The GUID comes from the entry assembly, so every copy of the same executable gets
            // the same mutex name and message string.
            var attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
            if (attributes.Length == 0)
            {
                // With no GuidAttribute, the mutex name is just "Local\" and the message is
                // "WM_SHOWFIRSTINSTANCE|".
                return string.Empty;
            }

            return ((GuidAttribute)attributes[0]).Value;
        }

        /// <summary>
        /// Registers your windows message.
        /// </summary>
        /// <param name="format">
        /// The format of message, which is going to be registered.
        /// </param>
        /// <param name="args">
        /// The arguments of message, which is going to be registered.
        /// </param>
        public static int RegisterWindowMessage(string format, params object[] args)
        {
            // Windows returns the same message id for the same string in every process, so
            // separate instances agree on it.
            return WinApiFunctions.RegisterWindowMessage(string.Format(format, args));
        }

        /// <summary>
        /// Starts single instance and returns whether this is the first running instance.
        /// </summary>
        public static bool Start()
        {
            // The "Local\" prefix limits the mutex to the current session, so a second user
            // session can run its own copy.
            string mutexName = $"Local\\{GetAssemblyGuid()}";
            // The mutex must stay referenced in a static field for as long as the app runs.
            // createdNew is false when another process already holds it.
            mutex = new Mutex(true, mutexName, out bool createdNew);
            return createdNew;
        }

        /// <summary>
        /// Focus current main window.
        /// </summary>
        public static void ShowFirstInstance()
        {
            // Broadcasting reaches the first instance's top-level window without needing its
            // handle. That window has to watch for WM_SHOWFIRSTINSTANCE.
            WinApiFunctions.PostMessage((IntPtr)WinApiFunctions.HWND_BROADCAST, WM_SHOWFIRSTINSTANCE, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Stops single instance of your application.
        /// </summary>
        public static void Stop()
        {
            // ReleaseMutex throws if Start was not called first, or if it is called from a thread
            // that does not own the mutex.
            mutex.ReleaseMutex();
        }
    }
}
