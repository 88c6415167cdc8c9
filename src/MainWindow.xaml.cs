/*
 * Control window that loads four icons and four tooltip strings and opens a TargetWindow with the
 * first of each. Checking a radio button pushes the matching icon or tooltip onto that window,
 * with the button's Tag used as the list index. The two windows are tied together, so closing
 * either one also closes the other. The target's Closed handler unhooks itself and drops the
 * reference before closing this window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace MinimizeToSystemTrayDemo2
{
    public partial class MainWindow : Window
    {
        #region Data members

        private TargetWindow? _targetWindow;

        private readonly List<IconSource> _iconSources;

        private readonly List<string> _iconToolTips;

        #endregion

        #region Constructors

        public MainWindow()
        {
            InitializeComponent();

            // Loads the resources Red.ico, Blue.ico, Green.ico and Yellow.ico in that order; if
            // any resource is missing, this constructor throws.
            _iconSources = new List<string>() { "Red", "Blue", "Green", "Yellow" }.Select(name => new IconSource(name)).ToList();

            _iconToolTips = new List<string>() { "Tool Tip A", "Tool Tip B", "Tool Tip C", "Tool Tip D" };

            _targetWindow = new TargetWindow(_iconSources[0], _iconToolTips[0]);

            _targetWindow.Closed += TargetWindow_Closed;
            _targetWindow.Show();
        }

        #endregion

        #region Overrides

        protected override void OnClosed(EventArgs e)
        {
            _targetWindow?.Close();
            base.OnClosed(e);
        }

        #endregion

        #region Event handlers

        private void TargetWindow_Closed(object? sender, EventArgs e)
        {
            // Unhooking here keeps the closed window from holding this handler. After the field is
            // cleared, OnClosed and the Checked handlers skip the target.
            _targetWindow.Closed -= TargetWindow_Closed;
            _targetWindow = null;
            Close();
        }

        private void Icon_Checked(object sender, RoutedEventArgs e)
        {
            // Checked events can fire during InitializeComponent, before the target window exists,
            // or after it has closed; the null check ignores those events.
            if (_targetWindow is not null)
            {
                RadioButton radioButton = (RadioButton)sender;
                // Tag must hold a boxed int within 0 to 3; for example, a Tag of 2 selects the
                // Green icon.
                _targetWindow.IconSource = _iconSources[(int)radioButton.Tag];
            }
        }

        private void ToolTip_Checked(object sender, RoutedEventArgs e)
        {
            if (_targetWindow is not null)
            {
                RadioButton radioButton = (RadioButton)sender;
                _targetWindow.NotifyIconToolTip = _iconToolTips[(int)radioButton.Tag];
            }
        }

        #endregion
    }
}
