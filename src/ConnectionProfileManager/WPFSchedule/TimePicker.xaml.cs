using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ConnectionProfileManager.WPFSchedule
{
    /// <summary>
    /// Interaction logic for TimePicker.xaml
    /// </summary>
    public partial class TimePicker : UserControl
    {
        /// <summary>
        /// Box that the arrows, keys, wheel and LostFocus act on; defaults to the minute box.
        /// </summary>
        TextBox selectedTextbox;
        /// <summary>
        /// Last time read while the focused box held text; restored when a box is found empty.
        /// </summary>
        TimeSpan lastValue;

        public TimePicker()
        {
            InitializeComponent();

            //set default selected box to minute box
            selectedTextbox = MinuteTextBox;

            // Opens at the current hour and minute; seconds are dropped by ToUI.
            Value = DateTime.Now.TimeOfDay;
        }

        public TimeSpan Value
        {
            get
            {
                return FromUI();
            }
            set
            {
                ToUI(value);
            }
        }

        TimeSpan FromUI()
        {
            // Throws if either box is empty or not numeric, so reading Value needs both boxes
            // filled.
            var ui_hour = Convert.ToInt32(HourTextBox.Text);
            var ui_minute = Convert.ToInt32(MinuteTextBox.Text);
            return new TimeSpan(ui_hour, ui_minute, 0);
        }

        void ToUI(TimeSpan value)
        {
            HourTextBox.Text = value.Hours.ToString("00");
            MinuteTextBox.Text = value.Minutes.ToString("00");
        }

        private void ArrowButton_Click(Object sender, RoutedEventArgs e)
        {
            ShiftUp();
        }

        /// <summary>
        /// Steps whichever box is selected, not the one under the mouse or keyboard focus.
        /// </summary>
        void ShiftUp()
        {
            if(ReferenceEquals(selectedTextbox, HourTextBox))
                ShiftHourUp();
            else
                ShiftMinuteUp();
        }
        /// <summary>
        /// Wraps 23 to 00.
        /// </summary>
        void ShiftHourUp()
        {
            var hour = Convert.ToInt32(HourTextBox.Text);
            hour++;
            if(hour > 23) hour = 0;
            SetSelectedTextBoxValue(hour);
        }
        /// <summary>
        /// Writes to the selected box, whatever the name says; the minute shifts and LostFocus use
        /// it too.
        /// </summary>
        void SetSelectedTextBoxValue(Int32 hour)
        {
            selectedTextbox.Text = hour.ToString("00");
        }

        /// <summary>
        /// Wraps 59 to 00.
        /// </summary>
        void ShiftMinuteUp()
        {
            var minute = Convert.ToInt32(MinuteTextBox.Text);
            minute++;
            if(minute > 59) minute = 0;
            SetSelectedTextBoxValue(minute);
        }

        private void DownButton_Click(Object sender, RoutedEventArgs e)
        {
            ShiftDown();
        }

        void ShiftDown()
        {
            if(ReferenceEquals(selectedTextbox, HourTextBox))
                ShiftHourDown();
            else
                ShiftMinuteDown();
        }
        /// <summary>
        /// Steps 00 back to 23; a value above 23 also becomes 23.
        /// </summary>
        void ShiftHourDown()
        {
            var hour = Convert.ToInt32(HourTextBox.Text);
            hour--;
            if(hour < 0 || hour > 23) hour = 23;
            SetSelectedTextBoxValue(hour);
        }
        /// <summary>
        /// Steps 00 back to 59; a value above 59 also becomes 59.
        /// </summary>
        void ShiftMinuteDown()
        {
            var minute = Convert.ToInt32(MinuteTextBox.Text);
            minute--;
            if(minute < 0 || minute > 59) minute = 59;
            SetSelectedTextBoxValue(minute);
        }

        /// <summary>
        /// Left and Right move between hour and minute; Up and Down step the selected box, which
        /// is first refilled from lastValue when empty, as the wheel does.
        /// </summary>
        private void UserControl_PreviewKeyDown(Object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Left)
                HourTextBox.Focus();
            if(e.Key == Key.Right)
                MinuteTextBox.Focus();
            if((e.Key == Key.Up || e.Key == Key.Down) && String.IsNullOrWhiteSpace(selectedTextbox.Text))
                Value = lastValue; //sanity check and a lack of AutoWired binding TwoWay
            if(e.Key == Key.Up)
                ShiftUp();
            if(e.Key == Key.Down)
                ShiftDown();
        }
        #region Preview Text Input validation
        private void MinuteTextBox_PreviewTextInput(Object sender, TextCompositionEventArgs e)
        {
            selectedTextbox = MinuteTextBox;
            ValidateInputRange(e, 0, 59);
        }

        /// <summary>
        /// Tests the text that would result: the selection is removed and the typed text inserted
        /// at the caret. With "05" in the minute box and the caret at the end, typing "7" tests
        /// "057" = 57 and is allowed; typing "9" before "05" tests 905 and is refused.
        /// </summary>
        void ValidateInputRange(TextCompositionEventArgs e, Int32 minValue, Int32 maxvalue)
        {
            Int32 val;
            var txtBox = selectedTextbox;
            var testVal = txtBox.SelectionLength > 0 ? txtBox.Text.Remove(txtBox.SelectionStart, txtBox.SelectionLength) : txtBox.Text;
            var success = Int32.TryParse(testVal.Insert(txtBox.SelectionStart, e.Text), out val);

            if (!success)
                e.Handled = true; //eat it, ignored it isn't an integer

            // On a failed parse val is 0, so this test passes and the input is already refused by
            // the check above.
            if(val < minValue || val > maxvalue) 
                e.Handled = true; //eat it, it is outside the range bounds
        }

        private void HourTextBox_PreviewTextInput(Object sender, TextCompositionEventArgs e)
        {
            selectedTextbox = HourTextBox;
            ValidateInputRange(e, 0, 23);
        }
        #endregion

        #region Mouse Wheel
        /// <summary>
        /// The box under the wheel becomes the one stepped; wheel down steps down, wheel up steps
        /// up.
        /// </summary>
        private void TextBox_MouseWheel(Object sender, MouseWheelEventArgs e)
        {
            selectedTextbox = (TextBox) sender;

            if(String.IsNullOrWhiteSpace(selectedTextbox.Text))
                Value = lastValue; //sanity check and a lack of AutoWired binding TwoWay

            if(e.Delta < 0) ShiftDown();
            else ShiftUp();
        }
        #endregion

        /// <summary>
        /// Refills an empty box from lastValue, then rewrites the box with two digits, e.g. "7"
        /// becomes "07".
        /// </summary>
        private void TextBox_LostFocus(Object sender, RoutedEventArgs e)
        {
            if(String.IsNullOrWhiteSpace(selectedTextbox.Text))
                Value = lastValue; //sanity check and a lack of AutoWired binding TwoWay 

            var newValue = Convert.ToInt32(selectedTextbox.Text);
            SetSelectedTextBoxValue(newValue);
        }

        /// <summary>
        /// Skipped while the box is empty so the restore value is not lost; reading Value still
        /// throws if the other box is empty.
        /// </summary>
        private void TextBox_TextChanged(Object sender, TextChangedEventArgs e)
        {
            //save last valid value
            if(!String.IsNullOrWhiteSpace(selectedTextbox.Text))
                lastValue = Value;
        }

        private void HourTextBox_GotFocus(Object sender, RoutedEventArgs e)
        {
            selectedTextbox = HourTextBox;
        }

        private void MinuteTextBox_GotFocus(Object sender, RoutedEventArgs e)
        {
            selectedTextbox = MinuteTextBox;
        }
    }
}
