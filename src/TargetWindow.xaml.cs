/*
 * Window whose own icon and tray tooltip can be changed while it runs. Each property setter
 * rejects null and stores the value. Once the MinimizeToSystemTray helper exists, the setters also
 * forward the value to it. The constructor assigns both properties before creating the helper, so
 * those first assignments skip forwarding. The helper gets the initial icon and tooltip through
 * its constructor arguments instead.
 */
using MinimizeToSystemTrayLibrary;
using System;
using System.Windows;

namespace MinimizeToSystemTrayDemo2
{
    public partial class TargetWindow : Window
    {
        #region Data members

        private readonly MinimizeToSystemTray _minimizeToSystemTray;

        private IconSource _iconSource;

        private string _notifyIconToolTip;

        #endregion

        #region Constructors

        private TargetWindow()
        {
        }

        public TargetWindow(IconSource iconSource, string notifyIconToolTip)
        {
            InitializeComponent();

            IconSource = iconSource;

            NotifyIconToolTip = notifyIconToolTip;

            // The helper takes the System.Drawing Icon, while the window itself uses the
            // ImageSource form of the same resource.
            _minimizeToSystemTray = new MinimizeToSystemTray(this, IconSource.Icon, NotifyIconToolTip);
        }

        #endregion

        #region Public properties

        public IconSource IconSource
        {
            get => _iconSource;
            set
            {
                _iconSource = value ?? throw new ArgumentNullException(nameof(value));
                // Source is the WPF image for the window title bar; Icon below is the tray form.
                Icon = _iconSource.Source;
                if (_minimizeToSystemTray is not null)
                {
                    _minimizeToSystemTray.Icon = _iconSource.Icon;
                }
            }
        }

        public string NotifyIconToolTip
        {
            get => _notifyIconToolTip;
            set
            {
                _notifyIconToolTip = value ?? throw new ArgumentNullException(nameof(value));
                if (_minimizeToSystemTray is not null)
                {
                    _minimizeToSystemTray.Tip = _notifyIconToolTip;
                }
            }
        }

        #endregion
    }
}
