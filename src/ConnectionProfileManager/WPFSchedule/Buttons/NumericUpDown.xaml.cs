/*
 * An integer spin box whose text box is the single source of its value. The up and down buttons,
 * the arrow keys and the mouse wheel all step through IncreaseValue or DecreaseValue, which only
 * rewrite the text. The TextChanged handler then parses that text into Value and raises
 * ValueChanged. Typed characters are filtered beforehand so the resulting text parses and stays
 * within Minimum and Maximum. Blank text falls back to the last parsed Value.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace ConnectionProfileManager.WPFSchedule.Buttons
{   
    public partial class NumericUpDown
    {
        /// <summary>
        /// All three fields start at 0, so until Minimum and Maximum are set the value can't be
        /// stepped, and 0 is the only number that can be typed.
        /// </summary>
        private int _minimum, _maximum, _value;
        public event EventHandler ValueChanged;

        public NumericUpDown()
        {
            InitializeComponent();
        }

        public int Maximum
        {
            private get { return _maximum; }
            set { _maximum = value; }
        }

        public int Minimum
        {
            private get { return _minimum; }
            set { _minimum = value; }
        }

        /// <summary>
        /// Write-only: setting it rewrites the text, which updates Value and raises ValueChanged
        /// through the text-changed handler, without any bounds check.
        /// </summary>
        public int Default
        {
            set { IntegerText.Text = value.ToString(); }
        }

        public int Value
        {
            get { return _value; }
            // Value changes only when the text changes, so it always holds the last non-blank text
            // that was parsed.
            private set { _value = value; }
        }
        
        private void IncreaseValue(object sender, RoutedEventArgs e)
        {
            IncreaseValue();
        }

        private void IncreaseValue()
        {
            // With Maximum 10, a text of "5" becomes "6", while "10" stays unchanged. A blank text
            // steps from the last Value.
            var i = string.IsNullOrWhiteSpace(IntegerText.Text) ? Value : Convert.ToInt32(IntegerText.Text);
            if (i < Maximum)
            {
                IntegerText.Text = Convert.ToString(i + 1);
            }
        }

        private void DecreaseValue(object sender, RoutedEventArgs e)
        {
            DecreaseValue();
        }

        private void DecreaseValue()
        {
            var i = string.IsNullOrWhiteSpace(IntegerText.Text) ? Value : Convert.ToInt32(IntegerText.Text);
            // At Minimum nothing changes, so stepping down stops at the lower bound rather than
            // wrapping.
            if (i > Minimum)
            {
                IntegerText.Text = Convert.ToString(i - 1);
            }
        }

        private void IntegerTextPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                IncreaseValue();
            }
            if (e.Key == Key.Down)
            {
                DecreaseValue();
            }
        }
        
        /// <summary>
        /// Each wheel event moves one step whatever its size. A negative delta steps down, and a
        /// zero or positive delta steps up.
        /// </summary>
        private void IntegerTextMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(IntegerText.Text))
            {
                IntegerText.Text = Value.ToString();
            }
            if (e.Delta < 0)
            {
                DecreaseValue();
            }
            else
            {
                IncreaseValue();
            }
        }
        private void IntegerTextTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // When the text is blank, Value keeps its previous number, but ValueChanged is still
            // raised.
            if (!string.IsNullOrWhiteSpace(IntegerText.Text))
                Value = Convert.ToInt32(IntegerText.Text);
            OnValueChanged();
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        private void IntegerTextPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The input is judged as if it were appended at the end after the selection is
            // removed. For example, with "1" selected in "12", typing "5" is tested as "25".
            var text = IntegerText.SelectionLength > 0 ? IntegerText.Text.Remove(IntegerText.SelectionStart, IntegerText.SelectionLength) : IntegerText.Text;
            int val;
            if (!Int32.TryParse(text + e.Text, out val))
            {
                e.Handled = true;	// Do not allow characters which will lead to an invalid integer
            }

            // With Minimum 1 and Maximum 31, typing "5" after "3" gives 35, which is rejected. A
            // failed parse leaves val at 0, which this check may also reject.
            if (val < Minimum || val > Maximum)	// Do not allow if we already are outside of the min/max bounds
            {
                e.Handled = true;
            }
        }
        
        private void IntegerTextLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the box blank restores the last parsed Value, so focus never leaves it
            // empty.
            if (string.IsNullOrWhiteSpace(IntegerText.Text))
            {
                IntegerText.Text = Value.ToString();
            }
        }       
    }
}
