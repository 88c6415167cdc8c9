/*
 * Loads an .ico file from the application's resources in two forms from the same pack URI. The
 * System.Drawing Icon is handed to the tray helper, and the WPF ImageSource is used as a window
 * icon.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MinimizeToSystemTrayDemo2
{
    public class IconSource
    {
        public Icon Icon { get; }

        public ImageSource Source { get; }


        private IconSource()
        {
        }

        public IconSource(string key)
        {
            Uri uri = new($"pack://application:,,,/{key}.ico", UriKind.Absolute);
            // Icon copies the stream's bytes, so the stream is disposed when the constructor ends.
            using Stream? stream = Application.GetResourceStream(uri)?.Stream;
            if (stream is null)
            {
                // A null stream leaves no data to build the Icon from, so construction stops here.
                throw new InvalidOperationException();
            }
            Icon = new Icon(stream);
            BitmapImage bitmapImage = new();
            bitmapImage.BeginInit();
            bitmapImage.UriSource = uri;
            bitmapImage.EndInit();
            Source = bitmapImage;
        }
    }
}
