namespace ConnectionProfileManager.ImportProfiles.ProfileRetriever
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using AfmDatabaseLayer;
    using DSUtilities.Serializer;
    using OldDataImporter.Afm5XAndOlderDataImporter;
    using OldDataImporter.Fml1XAndOlderDataImporter;
    using TransferProfiles;

    /// <summary>
    /// This class is for AddProfileWizard page to retrieve profiles from Backup.
    /// </summary>
    public class ProfilesRetriever : IProfilesRetriever
    {
        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilesRetriever"/>
        /// class.
        /// </summary>
        public ProfilesRetriever()
        {
        }

        #endregion

        #region IProfilesRetriever Members

        /// <summary>
        /// The Retrieve method.
        /// </summary>
        /// <param name="backupFileFullName">The backup file full name.</param>
        /// <returns>Returns the ProfilesRetrieveResult instance.</returns>
        public ProfilesRetrieveResult Retrieve(string backupFileFullName)
        {
            // Formats are tried newest first. A reader that cannot parse the file throws
            // BackupFileCorruptedException, and that hands the file to the next older reader. Any
            // other exception escapes with no fallback, for example an I/O error from ReadAllBytes
            // in RetrieveCurrent.
            try
            {
                return RetrieveCurrent(backupFileFullName);
            }
            catch (BackupFileCorruptedException) // For old version.
            {
                try
                {
                    return RetrieveOld(backupFileFullName);
                }
                catch (BackupFileCorruptedException) // For very old version.
                {
                    // This is the last format. Its BackupFileCorruptedException is not caught
                    // here, so it reaches the caller.
                    return RetrieveVeryOld(backupFileFullName);
                }
            }
        }
        #endregion

        #region Other Methods

        /// <summary>
        /// RetrieveCurrent method.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Returns the list of profiles.</returns>
        private static ProfilesRetrieveResult RetrieveCurrent(string filePath)
        {
            var bytes = ReadAllBytes(filePath);
            // Deserialize turns any failure into BackupFileCorruptedException, which is what makes
            // Retrieve fall back to the older readers.
            var items = Deserialize(bytes);
            // Only the very old format reports deletePendingTransferProfiles, so it is always
            // false here.
            return new ProfilesRetrieveResult(items, false);
        }

        /// <summary>
        /// ReadAllBytes method.
        /// </summary>
        /// <param name="path">The data source.</param>
        /// <returns>
        /// Returns the profile(s) bytes.
        /// </returns>
        private static byte[] ReadAllBytes(string path)
        {
            FileStream fs = null;
            BinaryReader binReader = null;

            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                binReader = new BinaryReader(fs);
                // The whole file is read in one call, with its length cast to int.
                return binReader.ReadBytes((int)fs.Length);
            }
            finally
            {
                // Both helpers ignore null, so this finally also runs when the FileStream
                // constructor throws before either variable is assigned.
                DisposeStream(fs);
                DisposeBinaryReader(binReader);
            }
        }

        /// <summary>
        /// Dispose stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        private static void DisposeStream(Stream stream)
        {
            if (stream == null)
            {
                return;
            }

            stream.Close();
            stream.Dispose();
        }

        /// <summary>
        /// Dispose binary reader.
        /// </summary>
        /// <param name="binReader">The binary reader.</param>
        private static void DisposeBinaryReader(BinaryReader binReader)
        {
            if (binReader == null)
            {
                return;
            }

            binReader.Close();
            binReader.Dispose();
        }

        /// <summary>
        /// Deserialize method.
        /// </summary>
        /// <param name="serialized">The serialized.</param>
        /// <returns>Returns the list of profiles.</returns>
        private static List<ITransferProfile> Deserialize(byte[] serialized)
        {
            try
            {
                IBinarySerializer<List<ITransferProfile>> serializer =
                    SerializerFactory<List<ITransferProfile>>.Instance.CreateBinarySerializer();
                return serializer.Deserialize(serialized, new ApplicationSettingsBinder());
            }
            catch (Exception)
            {
                // Whatever the deserializer throws, the caller only sees
                // BackupFileCorruptedException, and the original exception is discarded.
                throw new BackupFileCorruptedException();
            }
        }

        /// <summary>
        /// The retrieve old method.
        /// </summary>
        /// <param name="filePath">THe file path.</param>
        /// <returns>Returns the list of profiles.</returns>
        private static ProfilesRetrieveResult RetrieveOld(string filePath)
        {
            // Unlike RetrieveCurrent, the file read sits inside the try here. An I/O failure is
            // therefore reported as corruption, and Retrieve goes on to RetrieveVeryOld.
            try
            {
                var bytes = ReadAllBytes(filePath);
                var backupItems = new Fml1XImporter().GetProfiles(bytes);
                return new ProfilesRetrieveResult(backupItems, false);
            }
            catch (Exception)
            {
                throw new BackupFileCorruptedException();
            }
        }

        /// <summary>
        /// The retrieve very old method.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Returns the list of profiles.</returns>
        private static ProfilesRetrieveResult RetrieveVeryOld(string filePath)
        {
            var deletePendingTransferProfiles = false;
            // ReadAll fills this flag by reference, and it is passed through unchanged to the
            // result.
            var backupItems = RestoreProfiles.ReadAll(filePath, ref deletePendingTransferProfiles);

            // A null result is treated as an unreadable file.
            if (backupItems == null)
            {
                throw new BackupFileCorruptedException();
            }

            // If an item is not an ITransferProfile, Cast throws InvalidCastException, which is
            // not turned into BackupFileCorruptedException.
            var list = backupItems.Cast<ITransferProfile>().ToList();

            return new ProfilesRetrieveResult(list, deletePendingTransferProfiles);
        }

        #endregion
    }
}
