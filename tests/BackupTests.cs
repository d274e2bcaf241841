using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AfmDatabaseLayer;
using BackupProgress;
using BackupWizardPages;
using ConnectionProfileManager.ExportProfiles;
using DSUtilities.Controls.DSListView;
using Xunit;

namespace ConnectionProfileManager.Tests
{
    public sealed class BackupTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public BackupTests()
        {
            Directory.CreateDirectory(_folder);
            ProfileManager.Instance.Initialize(new DatabaseLayer(Path.Combine(_folder, "profiles.dat")));
            ProfileManager.Instance.AddProfile(ProfileManagerTests.LocalProfile("Daily"));
            ProfileManager.Instance.AddProfile(ProfileManagerTests.LocalProfile("Weekly"));
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void LocationPageRefusesReservedNamesMissingFoldersAndNoProfiles()
        {
            using (var page = new BackupLocationPage(null))
            {
                var folder = AutomatedProfileTests.Field<TextBox>(page, "txtBackupLocation");
                var file = AutomatedProfileTests.Field<TextBox>(page, "txtBackupFile");
                var profiles = AutomatedProfileTests.Field<DSListView>(page, "chkLstProfiles");
                Assert.Equal(2, profiles.CheckedItems.Count);

                folder.Text = _folder;
                file.Text = "CON";
                Assert.False(page.ValidatePage());

                file.Text = "profiles";
                folder.Text = Path.Combine(_folder, "missing");
                Assert.False(page.ValidatePage());

                folder.Text = _folder;
                foreach (ListViewItem item in profiles.Items)
                {
                    item.Checked = false;
                }

                Assert.False(page.ValidatePage());

                profiles.Items[1].Checked = true;
                Assert.True(page.ValidatePage());
                Assert.Equal(_folder, ApplicationSettingsManager.Instance.ApplicationSettings.BackupFolderLocation);
                Assert.Equal("Weekly", ((BackupWizard.BackupWizardData)page.GetPageData()).SelectedProfiles.Single().Name);
            }
        }

        [Fact]
        public void WizardRunsToTheFailureStateOfTheBlankArchiveName()
        {
            using (var wizard = new ExportWizard())
            {
                wizard.Show();
                AutomatedProfileTests.Field<TextBox>(wizard.CurrentPage, "txtBackupLocation").Text = _folder;
                wizard.MoveNext();
                var progress = Assert.IsType<BackupProgressPage>(wizard.CurrentPage);
                var failed = AutomatedProfileTests.Field<Label>(progress, "labelBackupFail");
                for (var i = 0; i < 100 && !failed.Visible; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }

                Assert.True(failed.Visible);
            }
        }
    }
}
