using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace ConnectionProfileManager.WPFSchedule.Buttons
{
    public partial class RepeatCommandButton
    {
        readonly DispatcherTimer _timer;
        readonly TimeSpan _startup;
        readonly TimeSpan _interval;

        public RepeatCommandButton()
        {
            // Both delays are read once per button, so keyboard setting changes made later are not
            // picked up.
            _startup = GetStartup();
            _interval = GetInterval();
            InitializeComponent();
            _timer = new DispatcherTimer();
        }

        /// <summary>
        ///     Gets the startup time, based on the user's keyboard settings.
        /// </summary>
        /// <returns>a TimeSpan representing the startup delay.</returns>
        private static TimeSpan GetStartup()
        {
            // KeyboardDelay runs from 0 to 3, giving 250 to 1000 ms before the first repeat; e.g.
            // 1 gives 500 ms.
            return TimeSpan.FromMilliseconds((SystemParameters.KeyboardDelay + 1)*250);
        }

        /// <summary>
        ///     Gets the interval for repeats, based on the user's keyboard settings.
        /// </summary>
        /// <returns>a TimeSpan representing the delay between repeats.</returns>
        private static TimeSpan GetInterval()
        {
            // KeyboardSpeed runs from 0 to 31, mapping linearly from 400 ms down to 33 ms; e.g. 31
            // gives 400 - 367 = 33 ms.
            return TimeSpan.FromMilliseconds(400 - SystemParameters.KeyboardSpeed*(367/31.0));
        }

        /// <summary>
        ///     A mouse down event that starts the timer.
        /// </summary>
        /// <param name="e">the mouse arguments.</param>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            StartTimer();
        }

        private void StartTimer()
        {
            // initial delay
            _timer.Interval = _startup;
            // Tick is attached on each press and detached in StopTimer, so presses without a
            // matching release would add the handler more than once.
            _timer.Tick += ButtonHeld;
            _timer.Start();
        }

        /// <summary>
        ///     Call this when the delay is passed.
        /// </summary>
        /// <param name="sender">the object that fired the event.</param>
        /// <param name="args">the arguments for this event.</param>
        private void ButtonHeld(object sender, EventArgs args)
        {
            // reset timer for repeating
            _timer.Interval = _interval;

            if (IsEnabled)
            {
                OnClick();
            }
            else
            {
                // Repeats stop once the button is disabled, for example when the spinner can go no
                // further.
                StopTimer();
            }
        }

        /// <summary>
        ///     This removes the timer.
        /// </summary>
        /// <param name="e">The event args.</param>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            StopTimer();
        }

        private void StopTimer()
        {
            _timer.Stop();
            _timer.Tick -= ButtonHeld;
        }
    }
}
