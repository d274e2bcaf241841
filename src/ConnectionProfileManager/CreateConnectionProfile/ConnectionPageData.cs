/*
 * Holds the page data that carries two client settings objects, one for the source folder and one
 * for the destination folder. ConnectionPageNavigator copies both forward to the profile-creation
 * page, or reads them to fill the automated settings page.
 */
using Bootstrap;

namespace ConnectionProfileManager.CreateConnectionProfile
{
    #region Class ConnectionPageData

    public sealed class ConnectionPageData :
        IConnectionPageData, DSUtilities.Templates.Wizard.IPageData
    {
        #region Constructor

        public ConnectionPageData()
        {
            StartupNotice.ShowNoticeOnce();
        }

        #endregion

        #region Public properties

        public FtpTransferCore.ClientSettings.IClientSettings SourceFolderSettings
        {
            get;
            set;
        }

        public FtpTransferCore.ClientSettings.IClientSettings DestinationFolderSettings
        {
            get;
            set;
        }

        #endregion
    }

    #endregion
}
