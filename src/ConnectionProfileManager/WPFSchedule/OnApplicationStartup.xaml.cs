/*
 * Initialises a start and end date pair once loaded: start shows today and cannot go earlier, end
 * shows one year ahead, and any picker left empty on losing focus is reset to today.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ConnectionProfileManager.WPFSchedule
{
    /// <summary>
    /// Interaction logic for OnApplicationStartup.xaml
    /// </summary>
    public partial class OnApplicationStartup : UserControl
    {
        public OnApplicationStartup()
        {
            InitializeComponent();
        }

        private void OnAppStart_Loaded(Object sender, RoutedEventArgs e)
        {
            StartDatePicker.SelectedDate = DateTime.Today;
            StartDatePicker.DisplayDateStart = DateTime.Today; //only allow selection ON the current day and LATER
            EndDatePicker.SelectedDate = DateTime.Today.AddYears(1);
        }

        private void DatePicker_LostFocus(Object sender, RoutedEventArgs e)
        {
            // The cast assumes this handler is attached only to DatePicker controls.
            var datePicker = (DatePicker) sender;
            if(!datePicker.SelectedDate.HasValue)
                datePicker.SelectedDate = DateTime.Today;
        }
    }
}
