/*
 * Application object that creates and shows the main window when constructed, then closes it when
 * the app exits, the session ends or the object is disposed. All three paths call Cleanup, which
 * closes the window and clears the reference.
 */
using System.Windows;

namespace MinimizeToSystemTrayDemo2
{
    public class App : Application, System.IDisposable
    {
        #region Data members

        MainWindow? _mainWindow;

        #endregion

        #region Constructor

        public App()
        {
            _mainWindow = new MainWindow();
            _mainWindow.Show();
        }

        #endregion

        #region Overrides

        protected override void OnExit(ExitEventArgs e)
        {
            Cleanup();
            base.OnExit(e);
        }

        protected override void OnSessionEnding(SessionEndingCancelEventArgs e)
        {
            Cleanup();
            base.OnSessionEnding(e);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Clearing the field after Close means only the first call from OnExit, OnSessionEnding or
        /// Dispose closes the window; any later call does nothing.
        /// </summary>
        private void Cleanup()
        {
            if (_mainWindow is not null)
            {
                _mainWindow.Close();
                _mainWindow = null;
            }
        }

        #endregion

        #region IDisposable methods

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
