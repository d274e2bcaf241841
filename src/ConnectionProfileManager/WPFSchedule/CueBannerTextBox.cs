using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ConnectionProfileManager.WPFSchedule
{
    /// <summary>
    ///     A TextBox wrapper for .NET 4.0 to mimic "CueBanner" functionality.
    /// </summary>
    public class CueBannerTextBox : TextBox
    {
        private Brush _cueBannerForeground;

        public static readonly DependencyProperty CueBannerTextProperty = DependencyProperty.Register(
            "CueBannerText",
            typeof (string),
            typeof (CueBannerTextBox),
            new PropertyMetadata(null)
            );

        /// <summary>
        ///     Gets or sets the text shown while the text box is empty.
        /// </summary>
        /// <value>The cue banner text.</value>
        public string CueBannerText
        {
            get { return (string) GetValue(CueBannerTextProperty); }
            set { SetValue(CueBannerTextProperty, value); }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="CueBannerTextBox" /> class.
        /// </summary>
        public CueBannerTextBox()
        {
            _cueBannerForeground = Brushes.Gray;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.FrameworkElement.Initialized"/> event. This method is invoked whenever <see cref="P:System.Windows.FrameworkElement.IsInitialized"/> is set to true internally.
        /// </summary>
        /// <param name="e">Arguments of the event.</param>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // This static event holds a reference to the box, so the box subscribes only while it
            // is loaded, and again each time it is loaded.
            Loaded += (sender, args) => Microsoft.Win32.SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            Unloaded += (sender, args) => Microsoft.Win32.SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;

            // In high contrast the banner uses the normal foreground, because gray may not be
            // readable.
            if (SystemParameters.HighContrast)
            {
                _cueBannerForeground = Foreground;
            }

            VerticalContentAlignment = VerticalAlignment.Center;
            // The banner text is written into Text itself, so callers reading Text see the banner
            // text while the box is empty.
            SetCueBanner();
        }

        /// <summary>
        ///     Displays the CueBanner.
        /// </summary>
        private void SetCueBanner()
        {
            Text = CueBannerText;
            Foreground = _cueBannerForeground;
        }

        private void SystemEvents_UserPreferenceChanged(object sender, EventArgs e)
        {
            if (SystemParameters.HighContrast)
            {
                // The local gray is cleared first so the foreground read next is the theme's own.
                ClearValue(ForegroundProperty);
                _cueBannerForeground = Foreground;
            }
            else
            {
                _cueBannerForeground = Brushes.Gray;
                if (Text.Equals(CueBannerText))
                {
                    Foreground = _cueBannerForeground;
                }
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (String.IsNullOrWhiteSpace(Text))
            {
                SetCueBanner();
            }
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Text typed by the user that exactly matches the banner is also cleared on focus.
            if (Text.Equals(CueBannerText))
            {
                ClearCueBanner();
            }
            // The banner is cleared before the base handler runs, so focus arrives on an already
            // empty box.
            base.OnGotKeyboardFocus(e);
        }

        private void ClearCueBanner()
        {
            Text = String.Empty;
            ClearValue(ForegroundProperty);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // Any text other than the banner goes back to the normal foreground. Text is still
            // compared against the banner when CueBannerText is null.
            if (!Text.Equals(CueBannerText))
            {
                ClearValue(ForegroundProperty);
            }
        }
    }
}
