/*
 * Hosts a view whose content comes entirely from its XAML, loaded on construction.
 */
using System.Windows.Controls;

namespace ConnectionProfileManager.WPFSchedule
{
    public partial class OneTimeSchedule : UserControl
    {
        public OneTimeSchedule()
        {
            InitializeComponent();
        }
    }
}
