// Stand-in for the adapter over a commercial FTP library, which is not used here. It hands the
// work on to served packages: FluentFTP for FTP and FTPS, SSH.NET for SFTP. Only what the
// program calls: connect and log in, list the folders of a path, disconnect. Server certificates
// are accepted as they come (the tries run against a self-signed one).
using System;
using System.Collections.Generic;
using System.Linq;
using FluentFTP;
using Renci.SshNet;

namespace RebexFtpComponent
{
    public enum FtpComponentProtocol
    {
        Ftp,
        FtpsExplicit,
        FtpsImplicit,
        Sftp
    }

    public interface IFtpComponent : IDisposable
    {
        /// <summary>
        /// Connects to the server and logs in; throws when either fails.
        /// </summary>
        void Connect(string host, int port, string userName, string password);

        IList<string> GetFolderNames(string path);

        void Disconnect();
    }

    public sealed class ComponentFactory
    {
        public static ComponentFactory Instance { get; } = new ComponentFactory();

        public IFtpComponent CreateFtpComponent(FtpComponentProtocol protocol, bool isPassive, TimeSpan timeout)
        {
            return protocol == FtpComponentProtocol.Sftp
                ? (IFtpComponent)new SftpComponent(timeout)
                : new FtpComponent(protocol, isPassive, timeout);
        }

        private sealed class FtpComponent : IFtpComponent
        {
            private readonly FtpComponentProtocol _protocol;
            private readonly bool _isPassive;
            private readonly TimeSpan _timeout;
            private FtpClient _client;

            public FtpComponent(FtpComponentProtocol protocol, bool isPassive, TimeSpan timeout)
            {
                _protocol = protocol;
                _isPassive = isPassive;
                _timeout = timeout;
            }

            public void Connect(string host, int port, string userName, string password)
            {
                _client = new FtpClient(host, userName, password, port);
                _client.Config.EncryptionMode = _protocol == FtpComponentProtocol.FtpsExplicit ? FtpEncryptionMode.Explicit
                    : _protocol == FtpComponentProtocol.FtpsImplicit ? FtpEncryptionMode.Implicit
                    : FtpEncryptionMode.None;
                _client.Config.ValidateAnyCertificate = true;
                _client.Config.DataConnectionType = _isPassive ? FtpDataConnectionType.PASV : FtpDataConnectionType.PORT;
                _client.Config.ConnectTimeout = _client.Config.ReadTimeout = _client.Config.DataConnectionConnectTimeout = (int)_timeout.TotalMilliseconds;
                _client.Connect();
            }

            public IList<string> GetFolderNames(string path)
            {
                return _client.GetListing(path).Where(item => item.Type == FtpObjectType.Directory).Select(item => item.Name).ToList();
            }

            public void Disconnect()
            {
                _client?.Disconnect();
            }

            public void Dispose()
            {
                _client?.Dispose();
            }
        }

        private sealed class SftpComponent : IFtpComponent
        {
            private readonly TimeSpan _timeout;
            private SftpClient _client;

            public SftpComponent(TimeSpan timeout)
            {
                _timeout = timeout;
            }

            public void Connect(string host, int port, string userName, string password)
            {
                _client = new SftpClient(host, port, userName, password);
                _client.ConnectionInfo.Timeout = _client.OperationTimeout = _timeout;
                _client.Connect();
            }

            public IList<string> GetFolderNames(string path)
            {
                return _client.ListDirectory(path).Where(file => file.IsDirectory && file.Name != "." && file.Name != "..").Select(file => file.Name).ToList();
            }

            public void Disconnect()
            {
                _client?.Disconnect();
            }

            public void Dispose()
            {
                _client?.Dispose();
            }
        }
    }
}
