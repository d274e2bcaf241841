/*
 * Holds the behaviour of the PC-to-FTP page behind interfaces, with a local folder control as
 * source and an FTP control as destination. Each public method clears or checks both controls, or
 * reads their folder settings into a ConnectionPageData.
 */
using ConnectionProfileManager.FtpConnection;
using ConnectionProfileManager.LocalFolderSettings;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.CreateConnectionProfile {
    public sealed class PcToFtpConnectionPageLogic {
        private readonly IPcToFtpConnectionPage _pcToFtpConnectionPage;
        private readonly ILocalFolderSettingsControl _sourceControl;
        private readonly IFtpConnectionSettingsControl _destinationControl;

        public PcToFtpConnectionPageLogic(IPcToFtpConnectionPage pcToFtpConnectionPage, ILocalFolderSettingsControl sourceControl, IFtpConnectionSettingsControl destinationControl) {
            _pcToFtpConnectionPage = pcToFtpConnectionPage;
            _sourceControl = sourceControl;
            _destinationControl = destinationControl;

            // Only the source control's cancel-button requests are forwarded; the destination
            // control has no subscription here.
            _sourceControl.ChangeCancelButtonRequested += HandleChangeCancelButtonRequestedEvent;
        }

        private void HandleChangeCancelButtonRequestedEvent(object sender, ChangeCancelButtonRequestedEventArgs args) {
            _pcToFtpConnectionPage.RaiseChangeCancelButtonRequestedEvent(args);
        }

        #region Public Methods

        public void Initialize() {
            _sourceControl.SetDefaults();
            _destinationControl.SetDefaults();
        }

        public bool ValidatePage() {
            // Error marks are cleared before validation, so each call starts from a blank state on
            // both controls.
            ClearErrorProviders();

            // The && short-circuits: if the source control fails, the destination control's
            // Validate is not called.
            return _sourceControl.Validate() && _destinationControl.Validate();
        }

        public void ClearErrorProviderRequested() {
            ClearErrorProviders();
        }

        public IPageData GetPageData() {
            ConnectionPageData connectionPageData = new ConnectionPageData();

            // Settings are read when this method is called, so the data reflects whatever the
            // controls hold when the wizard asks for it.
            connectionPageData.SourceFolderSettings = _sourceControl.FolderSettings;
            connectionPageData.DestinationFolderSettings = _destinationControl.FolderSettings;

            return connectionPageData;
        }

        public void PageShown() {
            ClearErrorProviders();
        }

        #endregion

        #region Private Methods

        private void ClearErrorProviders() {
            _sourceControl.ClearErrorProvider();
            _destinationControl.ClearErrorProvider();
        }

        #endregion
    }
}
