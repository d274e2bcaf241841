using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ConnectionProfileManager.WindowHelpers;
using DSUtilities.Serializer;
using TransferProfiles;

namespace AfmDatabaseLayer
{
    /// <summary>
    /// Stores the transfer profiles between runs.
    /// </summary>
    public interface IDatabaseLayer
    {
        IEnumerable<ITransferProfile> GetAllProfiles();

        void AddProfile(ITransferProfile transferProfile);

        void UpdateProfile(ITransferProfile transferProfile);

        void DeleteProfile(string profileGuid);
    }

    /// <summary>
    /// Keeps the profiles in one file, written whole with the binary serializer on every change.
    /// </summary>
    public sealed class DatabaseLayer : IDatabaseLayer
    {
        private readonly string _filePath;
        /// <summary>
        /// In-memory copy of the file. Each change below rewrites the whole file from it.
        /// </summary>
        private readonly List<ITransferProfile> _profiles;

        public DatabaseLayer()
            : this(Path.Combine(ProgramData.DataFolder, ProgramData.ProfilesFileName))
        {
        }

        public DatabaseLayer(string filePath)
        {
            _filePath = filePath;
            _profiles = File.Exists(filePath)
                ? Serializer.Deserialize(File.ReadAllBytes(filePath), new ApplicationSettingsBinder())
                : new List<ITransferProfile>();
        }

        private static IBinarySerializer<List<ITransferProfile>> Serializer
        {
            get { return SerializerFactory<List<ITransferProfile>>.Instance.CreateBinarySerializer(); }
        }

        public IEnumerable<ITransferProfile> GetAllProfiles()
        {
            // Returns a copy of the list, so callers cannot add or remove stored profiles. The
            // profile objects themselves are shared.
            return _profiles.ToList();
        }

        public void AddProfile(ITransferProfile transferProfile)
        {
            _profiles.Add(transferProfile);
            Save();
        }

        public void UpdateProfile(ITransferProfile transferProfile)
        {
            // Only the first profile with a matching guid is replaced.
            var index = _profiles.FindIndex(p => p.ProfileGuid == transferProfile.ProfileGuid);
            // An unknown guid changes nothing and leaves the file unwritten.
            if (index < 0)
            {
                return;
            }

            _profiles[index] = transferProfile;
            Save();
        }

        public void DeleteProfile(string profileGuid)
        {
            // Removes every profile with that guid, and rewrites the file even when none matched.
            _profiles.RemoveAll(p => p.ProfileGuid == profileGuid);
            Save();
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            File.WriteAllBytes(_filePath, Serializer.Serialize(_profiles));
        }
    }
}
