using ConnectionProfileManager.LocalFolderSettings;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.CreateConnectionProfile {
    public sealed class PcToPcConnectionPageLogic {
        private readonly IPcToPcConnectionPage _pcToPcConnectionPage;
        private readonly ILocalFolderSettingsControl _sourceControl;
        private readonly ILocalFolderSettingsControl _destinationControl;

        /// <summary>
        /// Both local controls' ChangeCancelButtonRequested are forwarded to the page.
        /// </summary>
        public PcToPcConnectionPageLogic(IPcToPcConnectionPage pcToPcConnectionPage, ILocalFolderSettingsControl sourceControl, ILocalFolderSettingsControl destinationControl) {
            _pcToPcConnectionPage = pcToPcConnectionPage;
            _sourceControl = sourceControl;
            _destinationControl = destinationControl;

            _sourceControl.ChangeCancelButtonRequested += HandleChangeCancelButtonRequestedEvent;
            _destinationControl.ChangeCancelButtonRequested += HandleChangeCancelButtonRequestedEvent;
        }

        private void HandleChangeCancelButtonRequestedEvent(object sender, ChangeCancelButtonRequestedEventArgs args) {
            _pcToPcConnectionPage.RaiseChangeCancelButtonRequestedEvent(args);
        }

        public void Initialize() {
            _sourceControl.SetDefaults();
            _destinationControl.SetDefaults();
        }

        public bool ValidatePage() {
            ClearErrorProviders();

            return _sourceControl.Validate() && _destinationControl.Validate();
        }

        public IPageData GetPageData() {
            return new ConnectionPageData {
                SourceFolderSettings = _sourceControl.FolderSettings,
                DestinationFolderSettings = _destinationControl.FolderSettings
            };
        }

        public void PageShown() {
            ClearErrorProviders();
        }

        private void ClearErrorProviders() {
            _sourceControl.ClearErrorProvider();
            _destinationControl.ClearErrorProvider();
        }
    }
}
