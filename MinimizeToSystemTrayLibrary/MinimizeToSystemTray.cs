using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace MinimizeToSystemTrayLibrary
{
    /// <summary>
    /// Hides a window in the system tray while it is minimized; a click on the tray icon brings it
    /// back.
    /// </summary>
    public class MinimizeToSystemTray
    {
        #region Data members

        private readonly Window _window;

        private readonly NotifyIcon _notifyIcon;

        #endregion

        #region Constructors

        public MinimizeToSystemTray(Window window, Icon icon, string tip)
        {
            _window = window;
            // The tray icon stays hidden until the window is minimized.
            _notifyIcon = new() { Icon = icon, Text = tip, Visible = false };
            _window.StateChanged += Window_StateChanged;
            _window.Closed += Window_Closed;
            _notifyIcon.Click += NotifyIcon_Click;
        }

        #endregion

        #region Public properties

        // Both properties go straight to the tray icon, so a change shows at once, also while the
        // window is in the tray.
        public Icon Icon
        {
            get => _notifyIcon.Icon!;
            set => _notifyIcon.Icon = value;
        }

        public string Tip
        {
            get => _notifyIcon.Text;
            set => _notifyIcon.Text = value;
        }

        #endregion

        #region Event handlers

        private void Window_StateChanged(object? sender, EventArgs e)
        {
            if (_window.WindowState == WindowState.Minimized)
            {
                _window.Hide();
                _notifyIcon.Visible = true;
            }
        }

        private void NotifyIcon_Click(object? sender, EventArgs e)
        {
            _window.Show();
            _window.WindowState = WindowState.Normal;
            _window.Activate();
            _notifyIcon.Visible = false;
        }

        private void Window_Closed(object? sender, EventArgs e)
        {
            // Disposing removes the icon from the tray, also when the window closes while hidden.
            _notifyIcon.Dispose();
        }

        #endregion
    }
}
