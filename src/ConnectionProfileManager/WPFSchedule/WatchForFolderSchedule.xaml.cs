/*
 * Lets the user pick a folder through a Windows Forms folder browser and keeps the chosen path in
 * a text box, while the expiry picker starts one year from the moment the control is built.
 */
namespace ConnectionProfileManager.WPFSchedule
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WatchForFolderSchedule.xaml
    /// </summary>
    public partial class WatchForFolderSchedule : UserControl
    {
        public WatchForFolderSchedule()
        {
            InitializeComponent();

            this.DateTime_Expires.DateTime = DateTime.Now.AddYears(1);
        }

        private void SelectFolder(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog()
            {
                ShowNewFolderButton = false,
                SelectedPath = this.TextBox_SelectFolder.Text,
                Description = "Watch Folder to exports.",
            };

            // Cancelling leaves the existing text unchanged, and the dialog opens at whatever path
            // the text box already holds.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.TextBox_SelectFolder.Text = dialog.SelectedPath;
            }
        }
    }
}
