/*
 * Carries the outcome of a modal connection test back to the settings logic: whether it connected,
 * and any settings the test dialog returned, which may be null.
 */
using FtpTransferCore.FtpComponentContract;

namespace ConnectionProfileManager.FtpConnection
{
    public sealed class TestFtpConnectionResult
    {
        public bool IsConnectionSuccessful
        {
            get { return isConnectionSuccessful; }

            set { isConnectionSuccessful = value; }
        }

        public IFtpConnectionSettings NewFtpConnectionSettings
        {
            get { return newFtpConnectionSettings; }

            set { newFtpConnectionSettings = value; }
        }

        private bool isConnectionSuccessful;
        private IFtpConnectionSettings newFtpConnectionSettings;
    }
}
