using System.Drawing;
using System.Windows.Forms;
using ConnectionProfileManager.FtpConnection;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.CreateConnectionProfile {
    public interface IFtpToFtpConnectionPage : IPage {
    }

    /// <summary>
    /// Wizard page with the FTP settings of the source server beside those of the destination.
    /// </summary>
    public sealed class FtpToFtpConnectionPage : Page, IFtpToFtpConnectionPage {
        private readonly IPageNavigator _pageNavigator;
        private readonly FtpConnectionSettingsControl sourceFtpConnectionSettingsControl;
        private readonly FtpConnectionSettingsControl destinationFtpConnectionSettingsControl;

        public FtpToFtpConnectionPage(IPageNavigator pageNavigator) {
            _pageNavigator = pageNavigator;
            AutoScroll = true;
            BackColor = Color.Transparent;

            sourceFtpConnectionSettingsControl = new FtpConnectionSettingsControl { IsSource = true, Location = new Point(8, 4) };
            destinationFtpConnectionSettingsControl = new FtpConnectionSettingsControl { IsSource = false };
            destinationFtpConnectionSettingsControl.Location = new Point(sourceFtpConnectionSettingsControl.Right + 20, 4);
            sourceFtpConnectionSettingsControl.ClearErrorProvidersRequested += (sender, e) => ClearErrorProviders();
            destinationFtpConnectionSettingsControl.ClearErrorProvidersRequested += (sender, e) => ClearErrorProviders();
            Controls.Add(sourceFtpConnectionSettingsControl);
            Controls.Add(destinationFtpConnectionSettingsControl);

            sourceFtpConnectionSettingsControl.SetDefaults();
            destinationFtpConnectionSettingsControl.SetDefaults();
        }

        public override IPageNavigator PageNavigator {
            get { return _pageNavigator; }
        }

        public override bool ValidatePage() {
            ClearErrorProviders();
            return sourceFtpConnectionSettingsControl.Validate() && destinationFtpConnectionSettingsControl.Validate();
        }

        public override IPageData GetPageData() {
            return new ConnectionPageData {
                SourceFolderSettings = sourceFtpConnectionSettingsControl.FolderSettings,
                DestinationFolderSettings = destinationFtpConnectionSettingsControl.FolderSettings
            };
        }

        protected override void OnPageShown() {
            ClearErrorProviders();
        }

        private void ClearErrorProviders() {
            sourceFtpConnectionSettingsControl.ClearErrorProvider();
            destinationFtpConnectionSettingsControl.ClearErrorProvider();
        }
    }
}
