/*
 * Profile types that pair a left and a right client settings object under a name and a GUID
 * string. The base class assigns a fresh GUID on construction, Duplicate copies both client
 * settings but keeps the GUID, and AreClientSettingsEqual compares only the settings. The two
 * sealed kinds differ only in the automation properties that AutomatedTransferProfile adds.
 */
using System;
using FtpTransferCore;
using FtpTransferCore.ClientSettings;

namespace TransferProfiles
{
    /// <summary>
    /// A named pair of folders (left is the source, right the destination), keyed by a GUID string.
    /// </summary>
    public interface ITransferProfile
    {
        string Name { get; set; }

        string ProfileGuid { get; }

        IClientSettings LeftFileManagerSettings { get; set; }

        IClientSettings RightFileManagerSettings { get; set; }

        /// <summary>
        /// Copies the profile, its GUID and both client settings included.
        /// </summary>
        ITransferProfile Duplicate();

        bool AreClientSettingsEqual(ITransferProfile transferProfile);
    }

    [Serializable]
    public abstract class TransferProfile : ITransferProfile
    {
        protected TransferProfile(string name, IClientSettings leftFileManagerSettings, IClientSettings rightFileManagerSettings)
        {
            Name = name;
            // Each constructed profile gets a new GUID; Duplicate keeps it, because the cloned
            // field is not regenerated.
            ProfileGuid = Guid.NewGuid().ToString();
            LeftFileManagerSettings = leftFileManagerSettings;
            RightFileManagerSettings = rightFileManagerSettings;
        }

        public string Name { get; set; }

        public string ProfileGuid { get; private set; }

        public IClientSettings LeftFileManagerSettings { get; set; }

        public IClientSettings RightFileManagerSettings { get; set; }

        public ITransferProfile Duplicate()
        {
            // MemberwiseClone copies Name and ProfileGuid. For an AutomatedTransferProfile it also
            // copies the references to its rule and report settings, which the copy then shares
            // with the original.
            var copy = (TransferProfile)MemberwiseClone();
            // Null settings stay null; otherwise the copy holds whatever the settings' own
            // Duplicate returns instead of the original's object.
            copy.LeftFileManagerSettings = LeftFileManagerSettings?.Duplicate();
            copy.RightFileManagerSettings = RightFileManagerSettings?.Duplicate();
            return copy;
        }

        public bool AreClientSettingsEqual(ITransferProfile transferProfile)
        {
            // Static Equals gives true when both sides are null, false when only one is, and
            // otherwise the settings' own Equals. Names and GUIDs are ignored, and transferProfile
            // must not be null.
            return Equals(LeftFileManagerSettings, transferProfile.LeftFileManagerSettings)
                && Equals(RightFileManagerSettings, transferProfile.RightFileManagerSettings);
        }
    }

    [Serializable]
    public sealed class QuickConnectProfile : TransferProfile
    {
        public QuickConnectProfile(string name, IClientSettings leftFileManagerSettings, IClientSettings rightFileManagerSettings)
            : base(name, leftFileManagerSettings, rightFileManagerSettings)
        {
        }
    }

    [Serializable]
    public sealed class AutomatedTransferProfile : TransferProfile
    {
        public AutomatedTransferProfile(string name, IClientSettings leftFileManagerSettings, IClientSettings rightFileManagerSettings)
            : base(name, leftFileManagerSettings, rightFileManagerSettings)
        {
        }

        public IAutomatedTransferRule AutomatedTransferRule { get; set; }

        public bool IsToSaveTransferReport { get; set; }

        public bool IsToTurnOffComputerAfterComplete { get; set; }

        public ITransferReportSettings TransferReportSettings { get; set; }

        public TransferRequest.FileConflictResolution FileConflictResolution { get; set; }

        public TransferRequest.FolderConflictResolution FolderConflictResolution { get; set; }
    }

    public sealed class ProfileEventArgs : EventArgs
    {
        public ProfileEventArgs(string profileGuid)
        {
            ProfileGuid = profileGuid;
        }

        public string ProfileGuid { get; }
    }
}
