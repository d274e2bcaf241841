using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AfmDatabaseLayer;
using ConnectionProfileManager.EditConnectionProfile;
using ConnectionProfileManager.FtpConnection;
using FtpTransferCore.ClientSettings;
using TransferProfiles;
using Xunit;

namespace ConnectionProfileManager.Tests
{
    public sealed class EditTransferProfileFormTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
        private readonly ITransferProfile _profile = ProfileManagerTests.LocalProfile("Daily");

        public EditTransferProfileFormTests()
        {
            Directory.CreateDirectory("/tmp/a");
            Directory.CreateDirectory("/tmp/b");
            ProfileManager.Instance.Initialize(new DatabaseLayer(_file));
            ProfileManager.Instance.AddProfile(_profile);
            ProfileManager.Instance.AddProfile(ProfileManagerTests.LocalProfile("Weekly"));
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        private static ITransferProfile Reloaded(string guid)
        {
            ProfileManager.Instance.Initialize(new DatabaseLayer(ProfileManagerFile));
            return ProfileManager.Instance.GetProfile(guid);
        }

        private static string ProfileManagerFile => AutomatedProfileTests.Field<string>(AutomatedProfileTests.Field<IDatabaseLayer>(ProfileManager.Instance, "profilePersister"), "_filePath");

        private EditTransferProfileForm Open()
        {
            var form = new EditTransferProfileForm(_profile);
            form.Show();
            return form;
        }

        private static void Save(EditTransferProfileForm form)
        {
            AutomatedProfileTests.Field<Button>(form, "SettingsOkButton").PerformClick();
        }

        [Fact]
        public void RenameIsTrimmedAndSaved()
        {
            using (var form = Open())
            {
                form.ProfileName = "  Nightly  ";
                Save(form);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.IsProfileOnlyRenamed);
            }

            Assert.Equal("Nightly", Reloaded(_profile.ProfileGuid).Name);
        }

        [Fact]
        public void NameOfAnotherProfileIsNumberedAndEmptyNameKeepsTheOldOne()
        {
            using (var form = Open())
            {
                form.ProfileName = "weekly";
                Save(form);
                Assert.Equal("weekly (2)", form.ProfileName);
            }

            using (var form = Open())
            {
                form.ProfileName = "   ";
                Save(form);
                Assert.Equal("weekly (2)", form.ProfileName);
            }
        }

        private static void MenuItemClicked(ContextMenuStrip menu, ToolStripItem item)
        {
            // A mouse click on a menu item raises the menu's ItemClicked and then the item's Click.
            typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        [Fact]
        public void TypeButtonClickedTwiceLetsGoOfItsMenuWhenDisposed()
        {
            using (var host = new Form())
            using (var menu = new ContextMenuStrip())
            {
                var local = menu.Items.Add("Local folder");
                var button = new ImageComboBox { DropDownMenu = menu };
                host.Controls.Add(button);
                host.Show();
                button.PerformClick();
                button.PerformClick();
                menu.Close();
                button.Dispose();
                MenuItemClicked(menu, local);
                Assert.Equal(0, button.SelectedIndex);
            }
        }

        [Fact]
        public void DestinationSwitchedToFtpIsSavedWithItsNewDefaultName()
        {
            using (var form = Open())
            {
                var typeButton = AutomatedProfileTests.Field<ImageComboBox>(form, "DestinationConnectionTypeComboBox");
                typeButton.PerformClick();
                var ftpItem = typeButton.DropDownMenu.Items.Cast<ToolStripItem>().Single(i => i.Text == "FTP");
                MenuItemClicked(typeButton.DropDownMenu, ftpItem);
                ftpItem.PerformClick();
                Assert.Equal(0, form.DestinationConnectionTypeIndex);

                var ftp = (FtpConnectionSettingsControl)form.DestinationFtpConnectionSettingsControl;
                ftp.FtpAddress = "localhost";
                ftp.RaiseSettingsChangedEvent();
                Save(form);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            var saved = Reloaded(_profile.ProfileGuid);
            var destination = Assert.IsType<FtpClientSettings>(saved.RightFileManagerSettings);
            Assert.Equal("localhost", destination.FtpConnectionSettings.Host);
            Assert.EndsWith("-> FTP: localhost", saved.Name);
        }
    }
}
