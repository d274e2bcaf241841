/*
 * Turns a connection settings object into a connected, logged-in component from the factory. The
 * settings choose the protocol, passive or active mode, the reply timeout and the credentials. If
 * connecting throws, the component is disposed before the exception goes on, so a caller owns a
 * component only when one is returned.
 */
using System;
using FtpTransferCore.FtpComponentContract;
using FtpTransferCore.FtpComponentContract.Enums;
using RebexFtpComponent;

namespace FtpTransferCore
{
    /// <summary>
    /// Opens a connection with the FTP component for a profile's connection settings and logs in.
    /// </summary>
    internal static class FtpComponentConnector
    {
        private const string AnonymousUserName = "anonymous";
        private const string AnonymousPassword = "anonymous@";

        public static IFtpComponent Connect(ComponentFactory componentFactory, IFtpConnectionSettings settings)
        {
            // A timeout of zero or less falls back to 30 seconds: 0 gives 30 s, and 45 gives 45 s.
            var timeout = TimeSpan.FromSeconds(settings.ServerResponseTimeout > 0 ? settings.ServerResponseTimeout : 30);
            var component = componentFactory.CreateFtpComponent(GetProtocol(settings), settings.Mode == FtpMode.Passive, timeout);
            try
            {
                // With UseAnonymousCredential set, the fixed anonymous name and password replace
                // the stored ones.
                component.Connect(settings.Host, settings.Port,
                    settings.UseAnonymousCredential ? AnonymousUserName : settings.UserName,
                    settings.UseAnonymousCredential ? AnonymousPassword : settings.Password);
                return component;
            }
            catch
            {
                component.Dispose();
                throw;
            }
        }

        private static FtpComponentProtocol GetProtocol(IFtpConnectionSettings settings)
        {
            switch (settings.Protocol)
            {
                case TransferProtocol.Sftp:
                    return FtpComponentProtocol.Sftp;
                case TransferProtocol.FtpWithTls:
                    // For FtpWithTls, only SslMode.Explicit gives explicit FTPS and Implicit gives
                    // implicit FTPS; Ftp and any other value fall to the default case.
                    return settings.SslMode == SslMode.Explicit ? FtpComponentProtocol.FtpsExplicit : FtpComponentProtocol.FtpsImplicit;
                default:
                    return FtpComponentProtocol.Ftp;
            }
        }
    }
}
