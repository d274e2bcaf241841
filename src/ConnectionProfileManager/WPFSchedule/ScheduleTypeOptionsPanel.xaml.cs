/*
 * Maps a set of radio buttons to one ScheduleType value in both directions and reports changes
 * through SelectionChanged. Reading SelectedScheduleType tests the buttons in a fixed order and
 * returns the first checked one, so if more than one were checked, the earliest in that order
 * wins. Writing it only checks the matching button and never unchecks the others itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ConnectionProfileManager.WPFSchedule
{
    /// <summary>
    /// Interaction logic for ScheduleTypeOptionsPanel.xaml
    /// </summary>
    public partial class ScheduleTypeOptionsPanel : UserControl
    {
        /// <summary>
        /// Raised with EventArgs.Empty, so handlers read SelectedScheduleType to learn the new
        /// choice.
        /// </summary>
        public event EventHandler SelectionChanged;

        public ScheduleTypeOptionsPanel()
        {
            InitializeComponent();
        }

        public ScheduleType SelectedScheduleType
        {
            get
            {
                // IsChecked is a nullable bool, so a null (indeterminate) state counts as
                // unchecked here.
                if(OneTimeRadioButton.IsChecked.HasValue && OneTimeRadioButton.IsChecked.Value)
                    return ScheduleType.OneTime;

                if(DailyRadioButton.IsChecked.HasValue && DailyRadioButton.IsChecked.Value)
                    return ScheduleType.Daily;

                if(WeeklyRadioButton.IsChecked.HasValue && WeeklyRadioButton.IsChecked.Value)
                    return ScheduleType.Weekly;

                if(MonthlyRadioButton.IsChecked.HasValue && MonthlyRadioButton.IsChecked.Value)
                    return ScheduleType.Monthly;

                if(OnAppStartRadioButton.IsChecked.HasValue && OnAppStartRadioButton.IsChecked.Value)
                    return ScheduleType.OnApplicationStart;

                if(OnFolderChangeRadioButton.IsChecked.HasValue && OnFolderChangeRadioButton.IsChecked.Value)
                    return ScheduleType.OnFolderChange;

                // Reached when no button is checked at all.
                throw new ArgumentOutOfRangeException();
            }
            set
            {
                switch(value)
                {
                    case ScheduleType.OneTime :
                        OneTimeRadioButton.IsChecked = true;
                        break;
                    case ScheduleType.Daily :
                        DailyRadioButton.IsChecked = true;
                        break;
                    case ScheduleType.Weekly :
                        WeeklyRadioButton.IsChecked = true;
                        break;
                    case ScheduleType.Monthly:
                        MonthlyRadioButton.IsChecked = true;
                        break;
                    case ScheduleType.OnApplicationStart:
                        OnAppStartRadioButton.IsChecked = true;
                        break;
                    case ScheduleType.OnFolderChange:
                        OnFolderChangeRadioButton.IsChecked = true;
                        break;
                    default :
                        // Reached for any value outside the six handled members, such as an
                        // integer cast to ScheduleType.
                        throw new ArgumentOutOfRangeException("ScheduleType");
                }
            }
        }

        private void RadioButton_Checked(Object sender, RoutedEventArgs e)
        {
            OnSelectionChanged();
        }

        void OnSelectionChanged()
        {
            // Copying the delegate first keeps a subscriber removed between the null test and the
            // call from causing a NullReferenceException.
            var handler = SelectionChanged;
            if(handler != null) 
                handler(this, EventArgs.Empty);
        }
    }
}
