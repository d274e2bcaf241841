using System;
using System.Linq;
using System.Reflection;
using ConnectionProfileManager.FtpConnection;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using FtpTransferCore.FtpConnectionTester;
using FtpTransferCore.FtpFolderBrowser;
using RebexFtpComponent;
using Xunit;

namespace ConnectionProfileManager.Tests
{
    /// <summary>
    /// The server tests reach the loopback servers that .ci/servers starts, through the settings it
    /// exports (CPM_FTP_HOST, CPM_FTP_PORT, CPM_SFTP_PORT, CPM_FTP_USER, CPM_FTP_PASSWORD).
    /// </summary>
    public sealed class FtpConnectionTests
    {
        private static string Setting(string name) => Environment.GetEnvironmentVariable(name)
            ?? throw new InvalidOperationException(name + " is not set: run .ci/servers first.");

        internal static FtpConnectionSettings ServerSettings(TransferProtocol protocol = TransferProtocol.Ftp, string password = null)
        {
            var port = int.Parse(Setting(protocol == TransferProtocol.Sftp ? "CPM_SFTP_PORT" : "CPM_FTP_PORT"));
            return new FtpConnectionSettings(Setting("CPM_FTP_HOST"), port, Setting("CPM_FTP_USER"), password ?? Setting("CPM_FTP_PASSWORD"))
            {
                Protocol = protocol,
                SslMode = SslMode.Explicit,
                ServerResponseTimeout = 10
            };
        }

        private static bool Test(FtpConnectionSettings settings)
        {
            using (var form = new TestFtpConnectionForm(settings, ComponentFactory.Instance))
            {
                form.TestConnection();
                Assert.Equal(form.IsConnectionSuccessful, form.NewConnectionSettings != null);
                return form.IsConnectionSuccessful;
            }
        }

        private static void LeaveAddressBox(FtpConnectionSettingsControl control, string text)
        {
            control.FtpAddress = text;
            typeof(FtpConnectionSettingsControl).GetMethod("FtpTextBox_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void TypedUrlFillsTheFieldsAndOtherTextStaysAsTyped()
        {
            using (var control = new FtpConnectionSettingsControl())
            {
                control.SetDefaults();
                LeaveAddressBox(control, "sftp://user:se%40cret@files.example:2200/in");
                Assert.Equal(new[] { "files.example", "2200", "user", "se@cret" }, new[] { control.FtpAddress, control.Port, control.UserName, control.Password });
                Assert.Equal(TransferProtocol.Sftp, control.TransferProtocol);
                Assert.False(control.IsAnonymous);

                LeaveAddressBox(control, "ftps://backup.example");
                Assert.Equal(TransferProtocol.FtpWithTls, control.TransferProtocol);
                Assert.Equal("21", control.Port);

                LeaveAddressBox(control, "localhost");
                Assert.Equal("localhost", control.FtpAddress);
                Assert.Throws<InvalidFtpUrlException>(() => new FtpUrlSplitter().Split("http://example.com"));
            }
        }

        [Fact]
        public void SwitchingProtocolMovesADefaultPortButKeepsATypedOne()
        {
            using (var control = new FtpConnectionSettingsControl())
            {
                control.SetDefaults();
                control.TransferProtocol = TransferProtocol.Sftp;
                Assert.Equal("22", control.Port);
                control.IsImplicitOptionChecked = true;
                control.TransferProtocol = TransferProtocol.FtpWithTls;
                Assert.Equal("990", control.Port);

                control.Port = "2121";
                control.TransferProtocol = TransferProtocol.Ftp;
                Assert.Equal("2121", control.Port);
            }
        }

        [Fact]
        public void EmptyAddressAndNonNumericPortAreRefused()
        {
            using (var control = new FtpConnectionSettingsControl())
            {
                control.SetDefaults();
                Assert.False(control.Validate());

                control.FtpAddress = "localhost";
                control.Port = "";
                Assert.False(control.Validate());
            }
        }

        [Fact]
        public void ConnectionTestSucceedsWithThePasswordAndFailsWithoutIt()
        {
            Assert.True(Test(ServerSettings()));
            Assert.False(Test(ServerSettings(password: "wrong")));
            var closedPort = ServerSettings();
            closedPort.Port = 1;
            Assert.False(Test(closedPort));
        }

        [Fact]
        public void ExplicitFtpsAndSftpConnect()
        {
            Assert.True(Test(ServerSettings(TransferProtocol.FtpWithTls)));
            Assert.True(Test(ServerSettings(TransferProtocol.Sftp)));
        }

        [Fact]
        public void BrowserListsTheServersFolders()
        {
            using (var browser = new FtpFolderBrowserForm(ComponentFactory.Instance, ServerSettings()))
            {
                browser.ConnectAndListRoot();
                var root = browser.Folders.Nodes.Cast<System.Windows.Forms.TreeNode>().Single();
                Assert.Equal(new[] { "/in", "/out" }, root.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => (string)n.Tag));
            }
        }
    }
}
