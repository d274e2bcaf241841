/*
 * Presents seven day check boxes as a single Weekdays flag value: reading combines every checked
 * box with bitwise OR, and writing sets each box from whether its flag is present. The constructor
 * preselects only today's day, so a new control starts with exactly one box checked.
 */
namespace ConnectionProfileManager.WPFSchedule
{
    using System;
    using System.Windows.Controls;

    using Scheduler;

    /// <summary>
    /// Interaction logic for WeekDayCheckList.xaml
    /// </summary>
    public partial class WeekDayCheckList : UserControl
    {
        public WeekDayCheckList()
        {
            this.InitializeComponent();

            // Each DayOfWeek value is mapped by name to its own Weekdays flag; for example, on a
            // Wednesday only CheckBox_Wednesday ends up checked. The default branch throws only
            // for a DayOfWeek value outside the seven defined days.
            switch (DateTime.Today.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    this.SelectedDays = Weekdays.Sunday;
                    break;
                case DayOfWeek.Monday:
                    this.SelectedDays = Weekdays.Monday;
                    break;
                case DayOfWeek.Tuesday:
                    this.SelectedDays = Weekdays.Tuesday;
                    break;
                case DayOfWeek.Wednesday:
                    this.SelectedDays = Weekdays.Wednesday;
                    break;
                case DayOfWeek.Thursday:
                    this.SelectedDays = Weekdays.Thursday;
                    break;
                case DayOfWeek.Friday:
                    this.SelectedDays = Weekdays.Friday;
                    break;
                case DayOfWeek.Saturday:
                    this.SelectedDays = Weekdays.Saturday;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public Weekdays SelectedDays
        {
            get
            {
                // Starting from None means that no checked boxes yields None. IsChecked is a
                // nullable bool, so comparing it with true treats both unchecked and indeterminate
                // as not selected. Checking Monday and Friday yields Monday | Friday.
                Weekdays days = Weekdays.None;

                if (this.CheckBox_Monday.IsChecked == true)
                {
                    days |= Weekdays.Monday;
                }

                if (this.CheckBox_Tuesday.IsChecked == true)
                {
                    days |= Weekdays.Tuesday;
                }

                if (this.CheckBox_Wednesday.IsChecked == true)
                {
                    days |= Weekdays.Wednesday;
                }

                if (this.CheckBox_Thursday.IsChecked == true)
                {
                    days |= Weekdays.Thursday;
                }

                if (this.CheckBox_Friday.IsChecked == true)
                {
                    days |= Weekdays.Friday;
                }

                if (this.CheckBox_Saturday.IsChecked == true)
                {
                    days |= Weekdays.Saturday;
                }

                if (this.CheckBox_Sunday.IsChecked == true)
                {
                    days |= Weekdays.Sunday;
                }

                return days;
            }
            set
            {
                // Every box is assigned, so days absent from the value are cleared, and setting
                // None unchecks all seven.
                this.CheckBox_Sunday.IsChecked = value.HasFlag(Weekdays.Sunday);
                this.CheckBox_Monday.IsChecked = value.HasFlag(Weekdays.Monday);
                this.CheckBox_Tuesday.IsChecked = value.HasFlag(Weekdays.Tuesday);
                this.CheckBox_Wednesday.IsChecked = value.HasFlag(Weekdays.Wednesday);
                this.CheckBox_Thursday.IsChecked = value.HasFlag(Weekdays.Thursday);
                this.CheckBox_Friday.IsChecked = value.HasFlag(Weekdays.Friday);
                this.CheckBox_Saturday.IsChecked = value.HasFlag(Weekdays.Saturday);
            }
        }
    }
}
