using AfmDatabaseLayer;
using FtpTransferCore.FtpComponentContract.Enums;

namespace FtpTransferCore.FtpComponentContract
{
    /// <summary>
    /// Where and how to connect to an FTP, FTPS or SFTP server.
    /// </summary>
    public interface IFtpConnectionSettings
    {
        string Host { get; set; }

        int Port { get; set; }

        string UserName { get; set; }

        string Password { get; set; }

        bool UseAnonymousCredential { get; set; }

        TransferProtocol Protocol { get; set; }

        SslMode SslMode { get; set; }

        FtpMode Mode { get; set; }

        IProxySettings ProxySetting { get; set; }

        /// <summary>
        /// Seconds to wait for the server's answer.
        /// </summary>
        int ServerResponseTimeout { get; set; }

        IFtpConnectionSettings Clone();
    }
}

namespace FtpTransferCore.FtpComponentContract.Enums
{
    /// <summary>
    /// In the order of the protocol combo's items: 0 FTP, 1 FTPS, 2 SFTP.
    /// </summary>
    public enum TransferProtocol
    {
        Ftp,
        FtpWithTls,
        Sftp
    }

    public enum SslMode
    {
        Implicit,
        Explicit
    }

    public enum FtpMode
    {
        Passive,
        Active
    }
}
