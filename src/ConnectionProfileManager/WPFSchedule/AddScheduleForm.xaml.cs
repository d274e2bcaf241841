/*
 * A WPF dialog for defining a schedule, opening on the one-time type with its name selected for
 * replacement. Picking a schedule type hides every type panel and then shows the one that matches.
 * The credentials check box turns the run-as options on or off. The help button and F1 open the
 * same help page. SetOwner ties the window to a Windows Forms parent through its native handle.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace ConnectionProfileManager.WPFSchedule
{
    /// <summary>
    ///     Interaction logic for AddScheduleForm.xaml
    /// </summary>
    public partial class AddScheduleForm
    {
        public AddScheduleForm()
        {
            InitializeComponent();
            // Shows the one-time panel to match the one-time type chosen on the next line, so the
            // form opens with the panel for its selected type.
            OneTimePanel.Visibility = Visibility.Visible;
            ScheduleTypePanel.SelectedScheduleType = ScheduleType.OneTime;
            // Focusing the name box and selecting all its text means the first keystrokes replace
            // the whole default name.
            NameTextBox.Focus();
            NameTextBox.SelectAll();
        }

        private void FormLoad(object sender, RoutedEventArgs e)
        {
            // Populate default username.
            userName.Text = string.Format(@"{0}\{1}", Environment.UserDomainName, Environment.UserName);
            // Disable run-as options when "Set Credentials" is unchecked.
            RunAsOptions.IsEnabled = CredentialsToggle.IsChecked;
        }

        /// <summary>
        /// Turning credentials off both disables and unchecks the run-as options, so no option
        /// stays checked behind a disabled control.
        /// </summary>
        private void OnSetCredentialsCheckChanged(object sender, RoutedEventArgs e)
        {
            RunAsOptions.IsEnabled = CredentialsToggle.IsChecked;
            if (!RunAsOptions.IsEnabled)
                RunAsOptions.IsChecked = false;
        }

        private void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            ShowHelpGuide();
        }

        private static void ShowHelpGuide()
        {
            // The button and F1 paths both come here, so they always open the same help page.
            DSUtilities.ProductServices.Instance.ShowHelpGuide("SettingUpSchedule.htm");
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled at window level, so F1 works wherever focus is inside the form.
            if (e.Key == Key.F1)
            {
                ShowHelpGuide();
            }
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ScheduleTypeSelectionChanged(object sender, EventArgs e)
        {
            // Hiding all six panels first leaves only the newly chosen one visible, whatever type
            // was shown before.
            HideAllScheduleTypes();

            switch (ScheduleTypePanel.SelectedScheduleType)
            {
                case ScheduleType.OneTime:
                    OneTimePanel.Visibility = Visibility.Visible;
                    // Only the one-time panel also takes focus; the other panels are just shown.
                    OneTimePanel.Focus();
                    break;

                case ScheduleType.Daily:
                    DailyPanel.Visibility = Visibility.Visible;
                    break;

                case ScheduleType.Weekly:
                    WeeklyPanel.Visibility = Visibility.Visible;
                    break;

                case ScheduleType.Monthly:
                    MonthlyPanel.Visibility = Visibility.Visible;
                    break;

                case ScheduleType.OnApplicationStart:
                    StartupPanel.Visibility = Visibility.Visible;
                    break;

                case ScheduleType.OnFolderChange:
                    FolderWatchPanel.Visibility = Visibility.Visible;
                    break;

                default:
                    // Any type value outside the six handled cases throws rather than leaving
                    // every panel hidden.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HideAllScheduleTypes()
        {
            OneTimePanel.Visibility = Visibility.Collapsed;
            DailyPanel.Visibility = Visibility.Collapsed;
            WeeklyPanel.Visibility = Visibility.Collapsed;
            MonthlyPanel.Visibility = Visibility.Collapsed;
            StartupPanel.Visibility = Visibility.Collapsed;
            FolderWatchPanel.Visibility = Visibility.Collapsed;
        }

        private void NameLostFocus(object sender, RoutedEventArgs e)
        {
            // A name that is empty or only whitespace is replaced once focus leaves the box.
            if (string.IsNullOrWhiteSpace(NameTextBox.Text))
            {
                NameTextBox.Text = "Default Schedule";
            }
        }

        /// <summary>
        ///     Set the modal dependency of this window.
        /// </summary>
        /// <param name="parentForm">The parent window to show the dialog as modal.</param>
        public void SetOwner(System.Windows.Forms.Form parentForm)
        {
            var helper = new System.Windows.Interop.WindowInteropHelper(this);
            // A Windows Forms Form cannot be given to the WPF Owner property, so the owner is set
            // through the form's native window handle instead.
            helper.Owner = parentForm.Handle;
        }
    }
}
