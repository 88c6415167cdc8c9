using System;
using System.Threading;

namespace AppWrapper
{
    /// <summary>
    /// Starts a program only when no other copy of it is running.
    /// </summary>
    public static class Launcher
    {
        #region Public methods

        public static void Launch(string guid, string name, Action action)
        {
            // The name is part of the key, so an empty GUID still tells programs apart.
            using Mutex mutex = new(true, $"{name} {{{guid}}}", out bool createdNew);
            if (!createdNew)
            {
                // Another copy holds the mutex, so this one does not start.
                return;
            }
            try
            {
                // Runs on the calling thread, which WPF needs to be the [STAThread] Main thread.
                action();
            }
            finally
            {
                mutex.ReleaseMutex();
            }
        }

        #endregion
    }
}
