/*
 * Declares how profiles are read from a backup file and shown for choosing. IProfilesRetriever
 * turns a backup file's full name into a ProfilesRetrieveResult. The page lists profiles with
 * their name and transfer type, tracks which are checked, and returns the checked ITransferProfile
 * objects.
 */
using DSUtilities.Templates.Wizard;
using System.Collections.Generic;
using System.Drawing;
using TransferProfiles;

namespace ConnectionProfileManager.ImportProfiles.ProfileRetriever
{
    public interface IProfilesRetriever
    {
        ProfilesRetrieveResult Retrieve( string backupFileFullName );
    }

    public interface IProfilesRetrieverPage : IPage
    {
        int CheckedProfilesCount { get; }

        bool IsRemoveAddedProfilesCheckboxEnabled { get; set; }

        int ProfilesCount { get; }

        bool IsRemoveAddedProfilesCheckboxChecked { get; }

        void ClearErrorProvider();

        void RaisePageStatusChangedEvent( PageStatus newStatus );

        void ShowBannerMessage( string message );

        /// <summary>
        /// ShowBannerMessage has three overloads: message only, message with a color, or message
        /// with a link and a color.
        /// </summary>
        void ShowBannerMessage( string message, Color color );

        void ShowBannerMessage( string message, string link, Color color );

        void SetErrorProviderToProfilesListView( string message );

        void ClearAllProfiles();

        List<ITransferProfile> GetCheckedProfiles();

        void AddProfile( string name, string transferType, ITransferProfile profile );

        void CheckAllProfiles();

        void SelectFirstProfile();
    }
}
