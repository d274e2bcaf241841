// Stand-ins for the importers of older products' backup formats, which can't be had and are not
// rebuilt. They recognise no old format: a file that is not a current backup ends as a corrupted
// backup file.
using System;
using System.Collections;

namespace OldDataImporter.Afm5XAndOlderDataImporter
{
    public sealed class BackupFileCorruptedException : Exception
    {
    }

    public static class RestoreProfiles
    {
        /// <summary>
        /// The profiles of a very old backup file, or null when the file is not one.
        /// </summary>
        public static IEnumerable ReadAll(string path, ref bool deletePendingTransferProfiles)
        {
            return null;
        }
    }
}

namespace OldDataImporter.Fml1XAndOlderDataImporter
{
    public sealed class Fml1XImporter
    {
        /// <summary>
        /// Declared dynamic because this library can't see the program's profile types; no old
        /// format is recognised, so it always throws.
        /// </summary>
        public dynamic GetProfiles(byte[] data)
        {
            throw new NotSupportedException("Older backup formats are not read.");
        }
    }
}
