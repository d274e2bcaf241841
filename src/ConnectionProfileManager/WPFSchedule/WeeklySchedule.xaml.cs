/*
 * Hosts the weekly schedule layout; its only logic sets the expiry picker to the current local
 * time plus one year at construction.
 */
namespace ConnectionProfileManager.WPFSchedule
{
    using System;
    using System.Windows.Controls;

    using Scheduler;

    /// <summary>
    /// Interaction logic for WeeklySchedule.xaml
    /// </summary>
    public partial class WeeklySchedule : UserControl
    {
        public WeeklySchedule()
        {
            this.InitializeComponent();

            this.DateTime_Expires.DateTime = DateTime.Now.AddYears(1);
        }
    }
}
