/*
 * Declares the profile manager contract, a header-bounds struct and a default profile-name
 * creator. The manager holds ITransferProfile objects that it adds, updates, looks up and removes
 * by a GUID string. It also tracks a selected GUID, raises ProfileAdded and ProfileDeleted, and is
 * initialized with a database layer.
 */
using System;
using System.Collections.Generic;
using TransferProfiles;
using ConnectionProfileManager.LocalFolderSettings;
using ConnectionProfileManager.FtpConnection;

namespace ConnectionProfileManager
{
	public interface IProfileManager
	{
		IEnumerable<ITransferProfile> TransferProfiles { get; }

		string SelectedProfileGuid { get; set; }

		void AddProfile( ITransferProfile transferProfile );
		void UpdateProfile( ITransferProfile transferProfile );
		void RemoveProfile( string profileGuid );
		ITransferProfile GetProfile( string profileGuid );
		ITransferProfile GetSelectedProfile();

		event EventHandler<ProfileEventArgs> ProfileAdded;
		event EventHandler<ProfileEventArgs> ProfileDeleted;

		void Initialize( AfmDatabaseLayer.IDatabaseLayer databaseLayer );

		bool ProfileWithSameNameAlreadyExists( string profileName );
		string GetProfileNameWithSequence(string profileName);
	}

	[Serializable]
	public struct ListViewHeaderBounds
	{
		readonly int Left;
		/// <summary>
		/// Only Top and Bottom are internal, so code outside the struct can read just those two;
		/// Left and Right stay private.
		/// </summary>
		readonly internal int Top;
		readonly int Right;
		readonly internal int Bottom;
	}

    public interface IProfileNameCreator
    {
        /// <summary>
        /// The default name is built from both the source and the destination IClientSettings
        /// together.
        /// </summary>
        string CreateDefaultProfileName(FtpTransferCore.ClientSettings.IClientSettings sourceFolderSettings, FtpTransferCore.ClientSettings.IClientSettings destinationFolderSettings);
    }
}
