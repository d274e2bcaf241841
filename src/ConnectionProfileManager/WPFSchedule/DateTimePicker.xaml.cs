using System;
using System.Windows;
using System.Windows.Controls;

namespace ConnectionProfileManager.WPFSchedule
{
	/// <summary>
	///     Control that is responsible for selecting dates and times.
	/// </summary>
	public partial class DateTimePicker : UserControl
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="ConnectionProfileManager.WPFSchedule.DateTimePicker" /> class.
		/// </summary>
		public DateTimePicker()
		{
			InitializeComponent();

			// Dates before today cannot be picked, and today is preselected so the date part
			// starts with a value.
			DatePicker.DisplayDateStart = DateTime.Today;
			DatePicker.SelectedDate = DateTime.Today;
		}

		/// <summary>
		///     Gets or sets the selected date and time as a <see cref="DateTime" />.
		/// </summary>
		/// <value>
		///     The date time.
		/// </value>
		public DateTime DateTime
		{
			get
			{
				// Value throws if SelectedDate is null; the lost-focus handler restores today so a
				// cleared field does not stay empty.
				var datePart = DatePicker.SelectedDate.Value;
				var timepart = TimePicker.Value;
				return datePart.Add(timepart);
			}
			set
			{
				DatePicker.SelectedDate = value.Date;
				// Seconds and smaller units are dropped, so 14:35:50 is stored as 14:35.
				var timeSpan = new TimeSpan(value.Hour, value.Minute, 0);
				TimePicker.Value = timeSpan;
			}
		}

		/// <summary>
		///     Occurs when the date is changed.
		/// </summary>
		public event EventHandler DateChanged;

		private void DatePicker_OnLostFocus(object sender, RoutedEventArgs e)
		{
			if (DatePicker.SelectedDate == null)
			{
				DatePicker.SelectedDate = DateTime.Today;
			}
		}

		/// <summary>
		///     A cleared date raises nothing, since handlers read <see cref="DateTime" />; the
		///     lost-focus handler's refill raises the event.
		/// </summary>
		private void DatePicker_OnSelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			if (DatePicker.SelectedDate != null)
				OnDateChanged();
		}

		/// <summary>
		///     Triggers the <see cref="DateChanged" /> event.
		/// </summary>
		private void OnDateChanged()
		{
			// Copying the delegate first means a handler removed on another thread after the null
			// test cannot cause a null call.
			var handler = DateChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}
}
