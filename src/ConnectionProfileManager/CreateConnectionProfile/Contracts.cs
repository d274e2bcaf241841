/*
 * Defines the enums and contracts that the create-connection-profile wizard and its pages are
 * written against. The wizard interface exposes which buttons are visible and enabled, which one
 * acts as the accept button, and height changes for pages of different sizes. The page interfaces
 * expose checkbox states, the profile name and error-provider calls. The page data interfaces
 * carry the source and destination IClientSettings, the chosen connection and profile types, the
 * profile name and the action to take after creation. Both connection page interfaces declare a
 * ChangeCancelButtonRequested event with a matching raise method.
 */
using System.Windows.Forms;
using ConnectionProfileManager.LocalFolderSettings;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.CreateConnectionProfile
{
	/// <summary>
	/// ConnectionType names each source-to-destination pairing, and
	/// ISelectConnectionTypePageData.ConnectionType holds one of these values.
	/// </summary>
	public enum ConnectionType
	{

		PcToPc,

		PcToFtp,

		FtpToFtp
	}

	public enum ProfileType
	{

		QuickConnectProfile,

		AutomatedTransferProfile
	}

	public enum CreateConnectionProfileWizardButton
	{
		Next,
		Create
	}

	/// <summary>
	/// These are the follow-up steps that the wizard or the page data can record for after a
	/// profile is created.
	/// </summary>
	public enum CreateConnectionProfileAction
	{
		DisplayProfileProperties,
		OpenConnection,
		CreateAnotherProfile,
		RunAutomatedTransferRules
	}

	public interface ICreateConnectionProfileWizard : IWizard, IPageNavigator
	{
		bool IsBackButtonVisible { get; set; }
		string MainInstruction { get; set; }
		bool IsCreateButtonVisible { get; set; }
		bool IsNextButtonVisible { get; set; }
		bool IsButtonHelpVisible { get; set; }
		DialogResult DialogResult { get; set; }
		/// <summary>
		/// IsCancelButtonEnabled is write-only here: callers can set it but cannot read it through
		/// this interface.
		/// </summary>
		bool IsCancelButtonEnabled { set; }
		TransferProfiles.ITransferProfile TransferProfile { get; set; }
		CreateConnectionProfileAction CreateConnectionProfileAction { get; set; }
		bool IsNextButtonEnabled { get; set; }
		bool IsCreateButtonEnabled { get; set; }

		/// <summary>
		/// Takes a CreateConnectionProfileWizardButton, so only Next or Create can be passed.
		/// </summary>
		void ActivateButton( CreateConnectionProfileWizardButton button );
		void IncreaseHeight( int pageHeight );
		void ResetHeight();
		void SetNextButtonAsAcceptButton();
		void SetCreateButtonAsAcceptButton();
	}

	public interface IConnectionPageData : IPageData
	{
		FtpTransferCore.ClientSettings.IClientSettings SourceFolderSettings { get; set;}
		FtpTransferCore.ClientSettings.IClientSettings DestinationFolderSettings { get; set;}
	}

	public interface ISelectConnectionTypePage : IPage
	{
		bool IsPcToPcChecked { get; set; }
		bool IsPcToFtpChecked { get; set; }
		bool IsFtpToFtpChecked { get; set; }
		bool IsQuickConnectProfileChecked { get; set; }
		bool IsAutomatedTransferProfileChecked { get; set; }
	}

	public interface ISelectConnectionTypePageData : IPageData
    {
        ConnectionType ConnectionType { get; set; }

        ProfileType ProfileType { get; set; }
    }

    public interface ICreateConnectionProfilePage : IPage
    {
        string ProfileName { get; set; }

        bool IsQuickConnectProfileSelected { get; set; }

        /// <summary>
        /// These three selection flags are read-only through this interface, unlike
        /// IsQuickConnectProfileSelected, which can also be set.
        /// </summary>
        bool IsOpenConnectionSelected { get; }

        bool IsCreateAnotherProfileSelected { get; }

        bool IsDisplayProfilePropertiesSelected { get; }

        void ClearErrorProvider();

        void ShowErrorProvider( string message );
    }

	public interface IPcToPcConnectionPage : IPage
	{
		event System.EventHandler<ChangeCancelButtonRequestedEventArgs> ChangeCancelButtonRequested;

		void RaiseChangeCancelButtonRequestedEvent( ChangeCancelButtonRequestedEventArgs args );
	}

	public interface IPcToFtpConnectionPage : IPage
	{
		event System.EventHandler<ChangeCancelButtonRequestedEventArgs> ChangeCancelButtonRequested;

		void RaiseChangeCancelButtonRequestedEvent( ChangeCancelButtonRequestedEventArgs cancelButtonChangedEventArgs );
	}

	public interface ICreateConnectionProfilePageData : IPageData
    {
        FtpTransferCore.ClientSettings.IClientSettings SourceFolderSettings { get; set;}

        FtpTransferCore.ClientSettings.IClientSettings DestinationFolderSettings { get; set;}
        
        string ProfileName { get; set; }

        CreateConnectionProfileAction ActionAfterProfileCreation { get; set; }
    }

	public interface IAutomatedProfileSettingsPage : IPage
	{
		string LeftClientName { get; set; }

		string LeftClientWorkingDirectory { get; set; }

		string RightClientName { get; set; }

		string RightClientWorkingDirectory { get; set; }
	}
}
