/*
 * Wraps one ReportSaveLocation value fixed at construction, so it can be shown as localized text
 * and compared by the location it holds.
 */
using System;
using System.ComponentModel;
using Localization;
using Resources;
using TransferProfiles;

namespace ReportSaveLocations {
    internal class ReportSaveLocationHolder {
        private ReportSaveLocation saveLocation;
        public ReportSaveLocationHolder(ReportSaveLocation location) {
            SetSaveLocation(location);
        }
        public ReportSaveLocation GetSaveLocation() {
            return saveLocation;
        }
        private void SetSaveLocation(ReportSaveLocation location) {
            saveLocation = location;
        }
        /// <summary>
        /// Each of the three known locations maps to its localized name; any other value, such as
        /// an integer cast to the enum, throws InvalidEnumArgumentException with a message read
        /// from the string pool.
        /// </summary>
        public override string ToString() {
            switch (GetSaveLocation()) {
            case ReportSaveLocation.LocalMachine:
                return LocalizedStrings.LocalMachineSaveLocation();
            case ReportSaveLocation.FtpServer:
                return LocalizedStrings.FtpServerSaveLocation();
            case ReportSaveLocation.EmailServer:
                return LocalizedStrings.EmailServerSaveLocation();
            default:
                throw new InvalidEnumArgumentException(StringPool.ReadString(400));
            }
        }
        /// <summary>
        /// Null and DBNull compare unequal; otherwise two holders are equal when they wrap the same
        /// location.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj != null && obj.GetType() != typeof(DBNull)) {
                return GetSaveLocation() == ((ReportSaveLocationHolder)obj).GetSaveLocation();
            }
            return false;
        }
    }
}
