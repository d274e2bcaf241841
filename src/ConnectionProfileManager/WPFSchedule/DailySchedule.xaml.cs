/*
 * Keeps the upper bound of the daily recurrence count in step with the combo box choice and the
 * start date. At construction and on each start-date change, the bound is the number of days in
 * the start year. Combo index 1 bounds it at 23 instead.
 */
using ConnectionProfileManager.WPFSchedule.Buttons;
using System;
using System.Windows.Controls;

namespace ConnectionProfileManager.WPFSchedule
{
	public partial class DailySchedule : UserControl
	{
		public DailySchedule()
		{
			InitializeComponent();
			SetMaximumToDaysInStartYear();

			RecurrPerDayNumericUpDown.Minimum = 1;
			EndsDateTimePicker.DateTime = DateTime.Now.AddYears(1);
		}

		private void RecurrPerDayChanged(object sender, SelectionChangedEventArgs e)
		{
			RecurrPerDayNumericUpDown.Default = 1;

			switch (RecurrPerDayComboBox.SelectedIndex)
			{
				case 0:
					SetMaximumToDaysInStartYear();
					break;
				case 1:
					RecurrPerDayNumericUpDown.Maximum = 23;
					break;
			}
		}

		private void SetMaximumToDaysInStartYear()
		{
			// A start date in 2024 gives 366 and one in 2023 gives 365.
			RecurrPerDayNumericUpDown.Maximum = DateTime.IsLeapYear(RecursAtTimeDateTimePicker.DateTime.Year) ? 366 : 365;
		}

		private void RecursAtTimeDateTimePickerDateChanged(object sender, EventArgs e)
		{
			SetMaximumToDaysInStartYear();
		}
	}
}
