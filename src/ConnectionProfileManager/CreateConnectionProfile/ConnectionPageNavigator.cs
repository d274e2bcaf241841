/*
 * Decides which wizard page follows the connection page and prepares it. MoveNext shows the Back
 * button and fills the profile-creation page with the current page's source and destination
 * settings. It then reads the profile type chosen on the type-selection page. A quick-connect
 * profile returns the profile-creation page with Create active; any other type returns the
 * automated settings page with Next active, filled with a name and folder for each side. MoveBack
 * hides Back, shows Help and returns the type-selection page, and both moves change the wizard's
 * instruction text before returning.
 */
using System;
using Bootstrap;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.CreateConnectionProfile
{
    #region Class ConnectionPageNavigator

    public sealed class ConnectionPageNavigator : IPageNavigator
    {
        #region Private fields

        /// <summary>
        /// The owning wizard, through which every page lookup, button change and instruction change
        /// goes.
        /// </summary>
        private readonly ICreateConnectionProfileWizard mWizard;

        #endregion

        #region Constructor

        public ConnectionPageNavigator( ICreateConnectionProfileWizard wizard )
        {
            StartupNotice.ShowNoticeOnce();
            mWizard = wizard;
        }

        #endregion

        #region Public methods

        public IPage MoveNext()
        {
            mWizard.IsBackButtonVisible = true;

            return GetNextPage();
        }

        public IPage MoveBack()
        {
            mWizard.IsBackButtonVisible = false;
            mWizard.IsButtonHelpVisible = true;

            mWizard.MainInstruction = global::Localization.LocalizedStrings.SelectConnectionTypeInstruction();

            return mWizard.GetPage( typeof( SelectConnectionTypePage ) );
        }

        #endregion

        #region Private methods

        private IPage GetNextPage()
        {
            // Settings are copied before branching, so this page holds them whichever profile type
            // was chosen.
            CreateConnectionProfilePage nextPage = (CreateConnectionProfilePage)mWizard.GetPage( typeof( CreateConnectionProfilePage ) );
            ConfigureCreateProfilePage( nextPage );

            // The cast assumes the data stored for the type-selection page is a
            // SelectConnectionTypePageData.
            var selectConnectionTypePageData = (SelectConnectionTypePageData)mWizard.GetPageData( typeof ( SelectConnectionTypePage ) );
            var selectedProfileType = selectConnectionTypePageData.ProfileType;

            if( selectedProfileType == ProfileType.QuickConnectProfile )
            {
                mWizard.MainInstruction = global::Localization.LocalizedStrings.CreateProfileInstruction();
                mWizard.ActivateButton( CreateConnectionProfileWizardButton.Create );

                nextPage.IsQuickConnectProfileSelected = true;
                return nextPage;
            }
            else
            {
                mWizard.MainInstruction = global::Localization.LocalizedStrings.AutomatedProfileSettingsInstruction();
                mWizard.ActivateButton( CreateConnectionProfileWizardButton.Next );

                var automatedProfileWizardPage = (AutomatedProfileSettingsPage)mWizard.GetPage( typeof( AutomatedProfileSettingsPage ) );

                // Set to false on this path as well, since the other path sets true on the page
                // that GetPage returns.
                nextPage.IsQuickConnectProfileSelected = false;
                ConfigureAutomatedProfilePage( automatedProfileWizardPage );

                return automatedProfileWizardPage;
            }
        }

        private void ConfigureCreateProfilePage( IPage nextPage )
        {
            // Assumes CurrentPage is still the connection page, so this must run before the wizard
            // moves on; data that doesn't implement IConnectionPageData makes the cast throw.
            var connectionPageData = (IConnectionPageData)mWizard.CurrentPage.GetPageData();
            var nextPageData = (ICreateConnectionProfilePageData)nextPage.GetPageData();

            nextPageData.SourceFolderSettings = connectionPageData.SourceFolderSettings;
            nextPageData.DestinationFolderSettings = connectionPageData.DestinationFolderSettings;
        }

        private void ConfigureAutomatedProfilePage( IAutomatedProfileSettingsPage page )
        {
            var pageData = (IConnectionPageData)mWizard.CurrentPage.GetPageData();

            page.LeftClientName = GetClientName( pageData.SourceFolderSettings );
            page.LeftClientWorkingDirectory = GetClientWorkingDirectory( pageData.SourceFolderSettings );

            page.RightClientName = GetClientName( pageData.DestinationFolderSettings );
            page.RightClientWorkingDirectory = GetClientWorkingDirectory( pageData.DestinationFolderSettings );
        }

        /// <summary>
        /// Anything that isn't FTP settings, null included, is treated as the local side and
        /// labelled with the current user name; FTP settings give their configured host.
        /// </summary>
        private static string GetClientName( FtpTransferCore.ClientSettings.IClientSettings clientSettings )
        {
            var ftpClientSettings = clientSettings as FtpTransferCore.ClientSettings.IFtpClientSettings;

            if( ftpClientSettings == null )
            {
                return Environment.UserName;
            }

            return ftpClientSettings.FtpConnectionSettings.Host;
        }

        /// <summary>
        /// Unlike GetClientName, this reads a property of non-FTP settings directly, so the
        /// settings passed in must not be null.
        /// </summary>
        private static string GetClientWorkingDirectory( FtpTransferCore.ClientSettings.IClientSettings clientSettings )
        {
            var ftpClientSettings = clientSettings as FtpTransferCore.ClientSettings.IFtpClientSettings;

            if( ftpClientSettings == null )
            {
                return DSUtilities.IO.FileSystemUtilities.Path.GetFileName( clientSettings.CurrentWorkingDirectory );
            }

            return GetFtpWorkingDirectory( ftpClientSettings );
        }

        private static string GetFtpWorkingDirectory( FtpTransferCore.ClientSettings.IFtpClientSettings ftpClientSettings )
        {
            // A working directory equal to pooled string 4044 is returned unchanged instead of
            // being reduced by GetFileName.
            if( ftpClientSettings.CurrentWorkingDirectory == global::Resources.StringPool.ReadString( 4044 ) )
            {
                return global::Resources.StringPool.ReadString( 4044 );
            }

            return DSUtilities.IO.FileSystemUtilities.Path.GetFileName( ftpClientSettings.CurrentWorkingDirectory );
        }

        #endregion
    }

    #endregion
}
