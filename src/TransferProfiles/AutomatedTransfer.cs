/*
 * Serializable settings that an automated profile carries: which way it synchronizes, what is done
 * with source files after transfer, and where and how its transfer report is saved, with mail
 * server settings for the report. Each interface has one plain property-bag class, and nothing
 * here checks or combines the values.
 */
using System;
using FtpTransferCore.FtpComponentContract;

namespace TransferProfiles
{
    /// <summary>
    /// Which way an automated profile synchronizes its two folders.
    /// </summary>
    public enum TransferRule
    {
        /// <summary>
        /// Members take their positions as values, NoAction = 0 to TwoWaySync = 4; a stored number
        /// keeps its meaning only while this order stays.
        /// </summary>
        NoAction,
        OnlyUploadNewerFromLeft,
        OnlyUploadNewerFromRight,
        DownloadAndUploadNewer,
        TwoWaySync
    }

    /// <summary>
    /// What happens to a source file once it has been transferred.
    /// </summary>
    public enum ActionAfterTransfer
    {
        /// <summary>
        /// DoNothing = 0 is also the value that a new AutomatedTransferRule starts with.
        /// </summary>
        DoNothing,
        Move,
        Delete
    }

    public interface IAutomatedTransferRule
    {
        TransferRule TransferRule { get; set; }

        ActionAfterTransfer ActionAfterTransferFromLeft { get; set; }

        ActionAfterTransfer ActionAfterTransferFromRight { get; set; }

        string LeftMoveLocation { get; set; }

        string RightMoveLocation { get; set; }

        bool IsToDeleteUniqueFilesFromLeft { get; set; }

        bool IsToDeleteUniqueFilesFromRight { get; set; }
    }

    /// <summary>
    /// Every property starts at its default: TransferRule NoAction, both after-transfer actions
    /// DoNothing, both move locations null and unique-file deletion off.
    /// </summary>
    [Serializable]
    public sealed class AutomatedTransferRule : IAutomatedTransferRule
    {
        public TransferRule TransferRule { get; set; }

        public ActionAfterTransfer ActionAfterTransferFromLeft { get; set; }

        public ActionAfterTransfer ActionAfterTransferFromRight { get; set; }

        public string LeftMoveLocation { get; set; }

        public string RightMoveLocation { get; set; }

        public bool IsToDeleteUniqueFilesFromLeft { get; set; }

        public bool IsToDeleteUniqueFilesFromRight { get; set; }
    }

    /// <summary>
    /// Picks one destination, but TransferReportSettings keeps the properties of all three at once,
    /// and nothing here clears the unused ones.
    /// </summary>
    public enum ReportSaveLocation
    {
        LocalMachine,
        FtpServer,
        EmailServer
    }

    /// <summary>
    /// Values run 0 to 3 in this order, and None is what a new EmailSettings starts with.
    /// </summary>
    public enum ConnectionSecurity
    {
        None,
        Ssl3,
        Tls1,
        Tls12
    }

    public interface IEmailSettings
    {
        string From { get; set; }

        string To { get; set; }

        string Subject { get; set; }

        ConnectionSecurity ConnectionSecurity { get; set; }

        string OutgoingMailServer { get; set; }

        int MailServerPort { get; set; }

        bool IsAuthenticationRequired { get; set; }

        string MailServerUsername { get; set; }

        string MailServerPassword { get; set; }
    }

    [Serializable]
    public sealed class EmailSettings : IEmailSettings
    {
        public string From { get; set; }

        public string To { get; set; }

        public string Subject { get; set; }

        public ConnectionSecurity ConnectionSecurity { get; set; }

        public string OutgoingMailServer { get; set; }

        /// <summary>
        /// No default is given, so the port is 0 until it is set.
        /// </summary>
        public int MailServerPort { get; set; }

        public bool IsAuthenticationRequired { get; set; }

        public string MailServerUsername { get; set; }

        public string MailServerPassword { get; set; }
    }

    /// <summary>
    /// Where and when the report of an automated transfer is saved.
    /// </summary>
    public interface ITransferReportSettings
    {
        bool IsToSaveOnlyOnFailure { get; set; }

        ReportSaveLocation ReportSaveLocation { get; set; }

        string LocalPath { get; set; }

        /// <summary>
        /// Typed as the interface; to binary-serialize the whole settings, the object placed here
        /// must itself be serializable, as FtpConnectionSettings is.
        /// </summary>
        IFtpConnectionSettings FtpConnectionSettings { get; set; }

        string FtpPath { get; set; }

        bool IsToOverwriteReports { get; set; }

        IEmailSettings EmailSettings { get; set; }
    }

    [Serializable]
    public sealed class TransferReportSettings : ITransferReportSettings
    {
        public bool IsToSaveOnlyOnFailure { get; set; }

        public ReportSaveLocation ReportSaveLocation { get; set; }

        public string LocalPath { get; set; }

        public IFtpConnectionSettings FtpConnectionSettings { get; set; }

        public string FtpPath { get; set; }

        public bool IsToOverwriteReports { get; set; }

        public IEmailSettings EmailSettings { get; set; }
    }
}
