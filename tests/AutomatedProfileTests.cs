using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AfmDatabaseLayer;
using ConnectionProfileManager.ComboBoxes;
using ConnectionProfileManager.CreateConnectionProfile;
using FtpTransferCore;
using LocalFolderSettingsViews;
using TransferProfiles;
using Xunit;

namespace ConnectionProfileManager.Tests
{
    public sealed class AutomatedProfileTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public AutomatedProfileTests()
        {
            Directory.CreateDirectory(_folder);
            ProfileManager.Instance.Initialize(new DatabaseLayer(Path.Combine(_folder, "profiles.dat")));
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Check(object owner, string checkBox, bool value)
        {
            Field<CheckBox>(owner, checkBox).Checked = value;
        }

        [Fact]
        public void AutomatedProfileKeepsItsRulesAfterRestart()
        {
            using (var wizard = new CreateConnectionProfileWizard())
            {
                wizard.Show();
                ((SelectConnectionTypePage)wizard.CurrentPage).IsAutomatedTransferProfileChecked = true;
                CreateConnectionProfileWizardTests.Click(wizard, "btnNext");
                foreach (var view in ((Control)wizard.CurrentPage).Controls.OfType<LocalFolderSettingsView>())
                {
                    view.FolderPath = _folder;
                }

                CreateConnectionProfileWizardTests.Click(wizard, "btnNext");
                var page = Assert.IsType<AutomatedProfileSettingsPage>(wizard.CurrentPage);
                Check(page, "CleanUpLeftCheckBox", true);
                Field<ActionAfterTransferComboBox>(page, "CleanUpRuleOfLeft").SelectedIndex = 1;
                Field<FileConflictResolutionComboBox>(page, "FileConflictComboBox").SelectedConflictResolution = TransferRequest.FileConflictResolution.ResumeTransfer;
                Check(page, "SaveTransferReportCheckBox", true);
                CreateConnectionProfileWizardTests.Click(wizard, "btnNext");
                CreateConnectionProfileWizardTests.Click(wizard, "btnFinish");
                ProfileManager.Instance.AddProfile(wizard.TransferProfile);
            }

            ProfileManager.Instance.Initialize(new DatabaseLayer(Path.Combine(_folder, "profiles.dat")));
            var saved = Assert.IsType<AutomatedTransferProfile>(ProfileManager.Instance.TransferProfiles.Single());
            Assert.Equal(TransferRule.OnlyUploadNewerFromLeft, saved.AutomatedTransferRule.TransferRule);
            Assert.Equal(ActionAfterTransfer.Move, saved.AutomatedTransferRule.ActionAfterTransferFromLeft);
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), saved.AutomatedTransferRule.LeftMoveLocation);
            Assert.Equal(TransferRequest.FileConflictResolution.ResumeTransfer, saved.FileConflictResolution);
            Assert.Equal(ReportSaveLocation.LocalMachine, saved.TransferReportSettings.ReportSaveLocation);
            Assert.True(saved.TransferReportSettings.IsToOverwriteReports);
        }

        [Fact]
        public void CheckBoxesMapToTheTransferRule()
        {
            using (var page = new AutomatedProfileSettingsPage(null))
            {
                Assert.Equal(TransferRule.OnlyUploadNewerFromLeft, page.GetAutomatedTransferRules().TransferRule);

                Check(page, "UploadNewerFromRightCheckBox", true);
                Assert.Equal(TransferRule.TwoWaySync, page.GetAutomatedTransferRules().TransferRule);

                Check(page, "TwoWaySyncCheckBox", false);
                Check(page, "CleanUpLeftCheckBox", true);
                Check(page, "UploadNewerFromRightCheckBox", true);
                Assert.Equal(TransferRule.DownloadAndUploadNewer, page.GetAutomatedTransferRules().TransferRule);

                Check(page, "UploadNewerFromRightCheckBox", false);
                Check(page, "CleanUpLeftCheckBox", false);
                Check(page, "DeleteUniqueFromLeft", true);
                var rules = page.GetAutomatedTransferRules();
                Assert.Equal(TransferRule.NoAction, rules.TransferRule);
                Assert.True(rules.IsToDeleteUniqueFilesFromLeft);
            }

            using (var page = new AutomatedProfileSettingsPage(null))
            {
                Check(page, "CleanUpLeftCheckBox", true);
                Check(page, "UploadNewerFromRightCheckBox", true);
                Check(page, "UploadNewerFromLeftCheckBox", false);
                Assert.Equal(TransferRule.OnlyUploadNewerFromRight, page.GetAutomatedTransferRules().TransferRule);
            }
        }

        [Fact]
        public void ConflictAndCleanUpCombosRoundTrip()
        {
            using (var files = new FileConflictResolutionComboBox())
            using (var folders = new FolderConflictResolutionComboBox())
            using (var cleanUp = new ActionAfterTransferComboBox())
            {
                foreach (TransferRequest.FileConflictResolution value in Enum.GetValues(typeof(TransferRequest.FileConflictResolution)))
                {
                    files.SelectedConflictResolution = value;
                    Assert.Equal(value, files.SelectedConflictResolution);
                }

                foreach (TransferRequest.FolderConflictResolution value in Enum.GetValues(typeof(TransferRequest.FolderConflictResolution)))
                {
                    folders.SelectedConflictResolution = value;
                    Assert.Equal(value, folders.SelectedConflictResolution);
                }

                files.Remove(TransferRequest.FileConflictResolution.OverwriteAlways);
                Assert.Equal(4, files.Items.Count);
                var actions = Enumerable.Range(0, cleanUp.Items.Count).Select(i => { cleanUp.SelectedIndex = i; return cleanUp.SelectedItem; });
                Assert.Equal("DoNothing Move Delete", string.Join(" ", actions));
            }
        }

        [Fact]
        public void ReportFormValidatesTheMailSettings()
        {
            using (var form = new TransferReportSettingsForm())
            {
                form.Show();
                Field<SaveLocationComboBox>(form, "saveLocationComboBox").SelectedReportSaveLocation = ReportSaveLocation.EmailServer;
                var save = Field<Button>(form, "saveButton");
                Field<TextBox>(form, "fromTextBox").Text = "not an address";
                Field<TextBox>(form, "toTextBox").Text = "ops@example.com";
                save.PerformClick();
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                Field<TextBox>(form, "fromTextBox").Text = "reports@example.com";
                save.PerformClick();
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                Field<TextBox>(form, "mailServerTextBox").Text = "mail.example.com";
                Field<TextBox>(form, "mailServerPortTextBox").Text = "";
                save.PerformClick();
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                Field<TextBox>(form, "mailServerPortTextBox").Text = "25";
                save.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("mail.example.com", form.GetTransferReportSettings().EmailSettings.OutgoingMailServer);
            }
        }
    }
}
