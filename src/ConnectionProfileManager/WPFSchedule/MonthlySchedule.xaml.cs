/*
 * Keeps the month checklist consistent with the chosen day of the month. Each time the day value
 * changes, months that lack that day are disabled, so the checklist's selection leaves them out.
 */
using Scheduler;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ConnectionProfileManager.WPFSchedule
{
	public partial class MonthlySchedule : UserControl
	{
		public MonthlySchedule()
		{
			InitializeComponent();
			EndsDateTimePicker.DateTime = DateTime.Now.AddYears(1);
		}

		private void NumericUpDown_OnValueChanged(object sender, EventArgs e)
		{
			// Days 1 to 28 exist in every month, so all months are re-enabled.
			if (DayValueUpDown.Value < 29)
			{
				MonthChecklist.DisabledMonths = Months.None;
				return;
			}

			var disabledMonths = Months.None;
			if (DayValueUpDown.Value == 29)
			{
				// For day 29, February is disabled only when the start year is not a leap year; a
				// start date in 2023 disables it and one in 2024 keeps it.
				if (!DateTime.IsLeapYear(startDatePicker.DateTime.Year))
				{
					disabledMonths |= Months.Feb;
				}
			}
			if (DayValueUpDown.Value == 30)
			{
				disabledMonths |= Months.Feb;
			}
			if (DayValueUpDown.Value == 31)
			{
				disabledMonths |= Months.Feb;
				disabledMonths |= Months.Apr;
				disabledMonths |= Months.Jun;
				disabledMonths |= Months.Sep;
				disabledMonths |= Months.Nov;
			}
			MonthChecklist.DisabledMonths = disabledMonths;
		}
	}
}
