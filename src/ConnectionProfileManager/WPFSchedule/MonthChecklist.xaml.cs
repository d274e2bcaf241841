/*
 * Maps twelve month check boxes to and from a Months flag value, and starts with only the current
 * month checked. DisabledMonths can disable the five months shorter than 31 days. The
 * SelectedMonths getter then leaves out any disabled box even if it is checked, so DisabledMonths
 * should be set before the selection is read.
 */
using System;
using System.Windows.Controls;
using Scheduler;

namespace ConnectionProfileManager.WPFSchedule
{
	public partial class MonthChecklist : UserControl
	{
		public MonthChecklist()
		{
			InitializeComponent();
			SetCurrentMonth();
		}

		/// <summary>
		/// Gets or sets the flags of the selected months.
		/// </summary>
		/// <value>
		/// The months.
		/// </value>
		public Months SelectedMonths
		{
			get
			{
				// Starting from None means no checked boxes yield Months.None; for example, Jan
				// and Mar checked with Feb disabled yields Jan | Mar.
				var months = Months.None;
				// IsChecked is a nullable bool, so comparing with true treats an indeterminate box
				// as unchecked.
				if (jan.IsChecked == true && jan.IsEnabled)
				{
					months |= Months.Jan;
				}

				if (feb.IsChecked == true && feb.IsEnabled)
				{
					months |= Months.Feb;
				}

				if (mar.IsChecked == true && mar.IsEnabled)
				{
					months |= Months.Mar;
				}

				if (apr.IsChecked == true && apr.IsEnabled)
				{
					months |= Months.Apr;
				}

				if (may.IsChecked == true && may.IsEnabled)
				{
					months |= Months.May;
				}

				if (jun.IsChecked == true && jun.IsEnabled)
				{
					months |= Months.Jun;
				}

				if (jul.IsChecked == true && jul.IsEnabled)
				{
					months |= Months.Jul;
				}

				if (aug.IsChecked == true && aug.IsEnabled)
				{
					months |= Months.Aug;
				}

				if (sep.IsChecked == true && sep.IsEnabled)
				{
					months |= Months.Sep;
				}

				if (oct.IsChecked == true && oct.IsEnabled)
				{
					months |= Months.Oct;
				}

				if (nov.IsChecked == true && nov.IsEnabled)
				{
					months |= Months.Nov;
				}

				if (dec.IsChecked == true && dec.IsEnabled)
				{
					months |= Months.Dec;
				}

				return months;
			}
			set
			{
				// Every box is written, so months absent from the value are unchecked. IsEnabled
				// is not consulted, so a disabled box can stay checked, though the getter still
				// drops it.
				jan.IsChecked = value.HasFlag(Months.Jan);
				feb.IsChecked = value.HasFlag(Months.Feb);
				mar.IsChecked = value.HasFlag(Months.Mar);
				apr.IsChecked = value.HasFlag(Months.Apr);
				may.IsChecked = value.HasFlag(Months.May);
				jun.IsChecked = value.HasFlag(Months.Jun);
				jul.IsChecked = value.HasFlag(Months.Jul);
				aug.IsChecked = value.HasFlag(Months.Aug);
				sep.IsChecked = value.HasFlag(Months.Sep);
				oct.IsChecked = value.HasFlag(Months.Oct);
				nov.IsChecked = value.HasFlag(Months.Nov);
				dec.IsChecked = value.HasFlag(Months.Dec);
			}
		}

		/// <summary>
		/// Sets the disabled months to be set before calling SelectedMonths.
		/// </summary>
		/// <value>
		/// The months.
		/// </value>
		public Months DisabledMonths
		{
			set
			{
				// Only these five boxes can be disabled; the other seven stay enabled whatever
				// flags are passed, and passing None re-enables all five.
				feb.IsEnabled = !value.HasFlag(Months.Feb);
				apr.IsEnabled = !value.HasFlag(Months.Apr);
				jun.IsEnabled = !value.HasFlag(Months.Jun);
				sep.IsEnabled = !value.HasFlag(Months.Sep);
				nov.IsEnabled = !value.HasFlag(Months.Nov);
			}
		}

		private void SetCurrentMonth()
		{
			// DateTime.Today.Month is always 1 to 12, so the throwing branch of MonthFromNumber is
			// not reached from here.
			SelectedMonths = MonthFromNumber(DateTime.Today.Month);
		}

		/// <summary>
		/// Converts the month as an integer to the month as a Months flag.
		/// </summary>
		/// <param name="month">The month.</param>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		private static Months MonthFromNumber(int month)
		{
			// Maps 1 to Jan through 12 to Dec; any other number throws
			// ArgumentOutOfRangeException.
			switch (month)
			{
				case 1:
					return Months.Jan;
				case 2:
					return Months.Feb;
				case 3:
					return Months.Mar;
				case 4:
					return Months.Apr;
				case 5:
					return Months.May;
				case 6:
					return Months.Jun;
				case 7:
					return Months.Jul;
				case 8:
					return Months.Aug;
				case 9:
					return Months.Sep;
				case 10:
					return Months.Oct;
				case 11:
					return Months.Nov;
				case 12:
					return Months.Dec;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
