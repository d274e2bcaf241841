/*
 * Holds one server's connection settings as a serializable value that can be copied and compared.
 * Clone copies it field by field. Equality covers address, credentials and protocol choices but
 * leaves out ProxySetting and ServerResponseTimeout, so two settings that differ only there
 * compare equal.
 */
using System;
using AfmDatabaseLayer;
using FtpTransferCore.FtpComponentContract;
using FtpTransferCore.FtpComponentContract.Enums;

namespace FtpTransferCore.ClientSettings
{
    [Serializable]
    public sealed class FtpConnectionSettings : IFtpConnectionSettings
    {
        /// <summary>
        /// Leaves UserName and Password null, the enums at their zero members (Ftp, Implicit,
        /// Passive) and the timeout at 0.
        /// </summary>
        public FtpConnectionSettings(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public FtpConnectionSettings(string host, int port, string userName, string password)
            : this(host, port)
        {
            UserName = userName;
            Password = password;
        }

        public string Host { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool UseAnonymousCredential { get; set; }

        public TransferProtocol Protocol { get; set; }

        public SslMode SslMode { get; set; }

        public FtpMode Mode { get; set; }

        public IProxySettings ProxySetting { get; set; }

        public int ServerResponseTimeout { get; set; }

        public IFtpConnectionSettings Clone()
        {
            // A shallow copy: the clone and the original share the same ProxySetting object.
            return (IFtpConnectionSettings)MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            return obj is FtpConnectionSettings other
                && Host == other.Host && Port == other.Port
                && UserName == other.UserName && Password == other.Password
                && UseAnonymousCredential == other.UseAnonymousCredential
                && Protocol == other.Protocol && SslMode == other.SslMode && Mode == other.Mode;
        }

        public override int GetHashCode()
        {
            // Only Host and Port feed the hash, which equal settings always share; a null Host
            // hashes like an empty one.
            return (Host ?? string.Empty).GetHashCode() ^ Port;
        }
    }
}
