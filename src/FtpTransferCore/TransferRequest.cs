namespace FtpTransferCore
{
    /// <summary>
    /// Holds the choices a transfer makes when its target already has a file or folder of the
    /// same name.
    /// </summary>
    public class TransferRequest
    {
        public enum FileConflictResolution
        {
            DoNothing,
            ResumeTransfer,
            OverwriteAlways,
            OverwriteIfSizeOrDateDiffers,
            Ask
        }

        public enum FolderConflictResolution
        {
            DoNothing,
            Merge,
            Ask
        }
    }
}
