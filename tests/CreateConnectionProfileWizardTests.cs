using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AfmDatabaseLayer;
using ConnectionProfileManager.CreateConnectionProfile;
using DSUtilities.Templates.Wizard;
using FtpTransferCore.ClientSettings;
using LocalFolderSettingsViews;
using TransferProfiles;
using Xunit;

namespace ConnectionProfileManager.Tests
{
    public sealed class CreateConnectionProfileWizardTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string _file;
        private readonly CreateConnectionProfileWizard _wizard = new CreateConnectionProfileWizard();

        public CreateConnectionProfileWizardTests()
        {
            Directory.CreateDirectory(Path.Combine(_folder, "source"));
            Directory.CreateDirectory(Path.Combine(_folder, "destination"));
            _file = Path.Combine(_folder, "profiles.dat");
            ProfileManager.Instance.Initialize(new DatabaseLayer(_file));
            _wizard.Show();
        }

        public void Dispose()
        {
            _wizard.Dispose();
            Directory.Delete(_folder, true);
        }

        internal static void Click(Form form, string buttonField)
        {
            var field = typeof(WizardTemplate).GetField(buttonField, BindingFlags.Instance | BindingFlags.NonPublic);
            ((Button)field.GetValue(form)).PerformClick();
        }

        private void SetFolders(string source, string destination)
        {
            var views = _wizard.GetPage(typeof(PcToPcConnectionPage)) is Control page ? page.Controls.OfType<LocalFolderSettingsView>().ToList() : null;
            views.Single(v => v.IsSource).FolderPath = source;
            views.Single(v => !v.IsSource).FolderPath = destination;
        }

        [Fact]
        public void PcToPcQuickConnectProfileIsCreatedAndSaved()
        {
            Click(_wizard, "btnNext");
            Assert.IsType<PcToPcConnectionPage>(_wizard.CurrentPage);

            SetFolders(Path.Combine(_folder, "source"), Path.Combine(_folder, "missing"));
            Click(_wizard, "btnNext");
            Assert.IsType<PcToPcConnectionPage>(_wizard.CurrentPage);

            SetFolders(Path.Combine(_folder, "source"), Path.Combine(_folder, "destination"));
            Click(_wizard, "btnNext");
            var namePage = Assert.IsType<CreateConnectionProfilePage>(_wizard.CurrentPage);
            namePage.ProfileName = "  Nightly  ";
            Click(_wizard, "btnFinish");

            Assert.Equal(DialogResult.OK, _wizard.DialogResult);
            ProfileManager.Instance.AddProfile(_wizard.TransferProfile);
            ProfileManager.Instance.Initialize(new DatabaseLayer(_file));
            var saved = Assert.IsType<QuickConnectProfile>(ProfileManager.Instance.TransferProfiles.Single());
            Assert.Equal("Nightly", saved.Name);
            Assert.Equal(Path.Combine(_folder, "destination"), ((LocalClientSettings)saved.RightFileManagerSettings).CurrentWorkingDirectory);
        }

        [Fact]
        public void WindowGrownForATallPageStaysOnTheScreen()
        {
            var workingArea = Screen.PrimaryScreen.WorkingArea;
            var heightOfAnEmptyPage = (int)typeof(CreateConnectionProfileWizard).GetMethod("GetNewHeight", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_wizard, new object[] { 0 });
            _wizard.Location = new System.Drawing.Point(0, 50);
            _wizard.IncreaseHeight(workingArea.Height - 10 - heightOfAnEmptyPage);
            Assert.InRange(_wizard.Top, 0, workingArea.Bottom - _wizard.Height);
        }

        [Fact]
        public void EmptyNameIsDefaultedAndDuplicateNameNumbered()
        {
            ProfileManager.Instance.AddProfile(ProfileManagerTests.LocalProfile("Nightly"));
            Click(_wizard, "btnNext");
            SetFolders(Path.Combine(_folder, "source"), Path.Combine(_folder, "destination"));
            Click(_wizard, "btnNext");
            var namePage = (CreateConnectionProfilePage)_wizard.CurrentPage;

            namePage.ProfileName = "nightly";
            Assert.True(namePage.ValidatePage());
            Assert.Equal("nightly (2)", namePage.ProfileName);

            namePage.ProfileName = "   ";
            Assert.True(namePage.ValidatePage());
            // The default "source -> destination" name; the local folder's label is a hidden string.
            Assert.Equal(" -> ", namePage.ProfileName);
        }
    }
}
