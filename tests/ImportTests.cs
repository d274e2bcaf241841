using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AfmDatabaseLayer;
using ConnectionProfileManager.ImportProfiles;
using ConnectionProfileManager.ImportProfiles.ImportWizard;
using ConnectionProfileManager.ImportProfiles.ProfileRetriever;
using DSUtilities.Controls.DSListView;
using OldDataImporter.Afm5XAndOlderDataImporter;
using ProfileImporterForms;
using ProfileImportWizard;
using ProfileSerialization;
using TransferProfiles;
using Xunit;

namespace ConnectionProfileManager.Tests
{
    public sealed class ImportTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string _backup;

        public ImportTests()
        {
            Directory.CreateDirectory(_folder);
            _backup = Path.Combine(_folder, "three.cpmbackup");
            var profiles = new[] { "Alpha", "Gamma", "Delta" }.Select(ProfileManagerTests.LocalProfile).ToList();
            Assert.True(ProfileFileSaver.SaveProfiles(_backup, profiles));
            ProfileManager.Instance.Initialize(new DatabaseLayer(Path.Combine(_folder, "profiles.dat")));
            ProfileManager.Instance.AddProfile(ProfileManagerTests.LocalProfile("Alpha"));
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static void PumpUntil(Func<bool> done)
        {
            for (var i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }

            Assert.True(done());
        }

        private static string[] SavedNames()
        {
            ProfileManager.Instance.Initialize(new DatabaseLayer(AutomatedProfileTests.Field<string>(AutomatedProfileTests.Field<IDatabaseLayer>(ProfileManager.Instance, "profilePersister"), "_filePath")));
            return ProfileManager.Instance.TransferProfiles.Select(p => p.Name).OrderBy(n => n).ToArray();
        }

        private ProfilesImporterView Import(bool removePrevious)
        {
            using (var wizard = new ImportWizard(_backup))
            {
                wizard.Show();
                CreateConnectionProfileWizardTests.Click(wizard, "btnNext");
                var page = Assert.IsType<ProfileRetrieverWizardPage>(wizard.CurrentPage);
                PumpUntil(() => wizard.IsNextButtonEnabled);
                Assert.Equal(3, page.ProfilesCount);
                AutomatedProfileTests.Field<CheckBox>(page, "removeAddedProfilesCheckbox").Checked = removePrevious;
                var completed = false;
                var importer = (ProfilesImporterView)wizard.GetPage(typeof(ProfilesImporterView));
                importer.ImportCompleted += (sender, e) => completed = true;
                CreateConnectionProfileWizardTests.Click(wizard, "btnNext");
                PumpUntil(() => completed);
                return importer;
            }
        }

        [Fact]
        public void BackupProfilesAreImportedAndAClashingNameIsNumbered()
        {
            Import(false);
            Assert.Equal(new[] { "Alpha", "Alpha (2)", "Delta", "Gamma" }, SavedNames());
        }

        [Fact]
        public void RemovePreviousProfilesLeavesOnlyTheImportedOnes()
        {
            var previous = ProfileManager.Instance.TransferProfiles.Single().ProfileGuid;
            Import(true);
            Assert.Equal(new[] { "Alpha", "Delta", "Gamma" }, SavedNames());
            Assert.Null(ProfileManager.Instance.GetProfile(previous));
        }

        [Fact]
        public void ProfilesThatCannotBeSavedShowTheErrorInsteadOfTheFullCount()
        {
            var notAFolder = Path.Combine(_folder, "file");
            File.WriteAllText(notAFolder, "");
            ProfileManager.Instance.Initialize(new DatabaseLayer(Path.Combine(notAFolder, "profiles.dat")));
            var importer = Import(false);
            Assert.Equal("33 %", importer.ProgressPercentage);
            Assert.NotEmpty(importer.StatusMessage);
        }

        [Fact]
        public void BackupOpenInAReaderIsReadAndAMissingOneShowsItsError()
        {
            using (File.Open(_backup, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Equal(3, new ProfilesRetriever().Retrieve(_backup).ImportedProfiles.Count);
            }

            using (var host = new Form())
            using (var page = new ProfileRetrieverWizardPage(null))
            {
                host.Controls.Add(page);
                host.Show();
                ImportWizardData.BackupFileFullName = Path.Combine(_folder, "missing.cpmbackup");
                typeof(ProfileRetrieverWizardPage).GetMethod("OnPageShown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, null);
                var list = AutomatedProfileTests.Field<DSListView>(page, "profilesListView");
                PumpUntil(() => list.BannerMessageWithLink?.Color == System.Drawing.Color.Red);
                Assert.Contains("missing.cpmbackup", list.BannerMessageWithLink.Message);
            }
        }

        [Fact]
        public void FileThatIsNoBackupShowsTheCorruptedFileBanner()
        {
            var junk = Path.Combine(_folder, "junk.cpmbackup");
            File.WriteAllText(junk, "not a backup");
            Assert.Throws<BackupFileCorruptedException>(() => new ProfilesRetriever().Retrieve(junk));

            using (var wizard = new ImportWizard(junk))
            {
                wizard.Show();
                CreateConnectionProfileWizardTests.Click(wizard, "btnNext");
                var list = AutomatedProfileTests.Field<DSListView>(wizard.CurrentPage, "profilesListView");
                PumpUntil(() => list.BannerMessageWithLink?.Color == System.Drawing.Color.Red);
                Assert.StartsWith("The backup file is corrupted.", list.BannerMessageWithLink.Message);
                Assert.False(wizard.IsNextButtonEnabled);
            }
        }
    }
}
