/*
 * Event data that carries a profile identifier, fixed when the object is built, and a flag that
 * anyone holding it can set.
 */
using System;

namespace ConnectionProfileManager.EditConnectionProfile {
    public sealed class ConnectionProfileSettingsValidatedEventArgs:EventArgs {

        public ConnectionProfileSettingsValidatedEventArgs( string profileGuid) {
            ProfileGuid=profileGuid;
        }

        public string ProfileGuid { get; private set; }

        /// <summary>
        /// Unlike ProfileGuid, this can be set after construction, and it is false until something
        /// sets it.
        /// </summary>
        public bool IsTransferInProgress { get; set; }
    }
}
