/*
 * Entry point that reads the assembly's GUID attribute, or uses an empty string when there is
 * none. It passes that value, a window title and a callback to Launcher.Launch. The callback
 * creates the App and runs its message loop.
 */
using AppWrapper;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MinimizeToSystemTrayDemo2
{
    internal static class Program
    {
        #region Data members

        private static App? _app;

        #endregion

        #region Main method

        [STAThread]
        private static void Main()
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
            Launcher.Launch(
                attributes.Length > 0 ? ((GuidAttribute)attributes[0]).Value : string.Empty,
                "Minimize to System Tray Demo 2",
                () =>
                {
                    _app = new App();
                    _app.Run();
                });
        }

        #endregion
    }
}
