/*
 * Event data carrying one flag that tells handlers whether the cancel key should be enabled, set
 * once in the constructor.
 */
namespace ConnectionProfileManager.LocalFolderSettings
{
    using System;

    public sealed class ChangeCancelButtonRequestedEventArgs : EventArgs
    {
        public ChangeCancelButtonRequestedEventArgs(bool enableCancelKey)
        {
            this.EnableCancelKey = enableCancelKey;
        }

        public bool EnableCancelKey { get; private set; }
    }
}
