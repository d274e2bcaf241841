// Stand-in for the network helpers of the maker's utility library (DSUtilities.Net).
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DSUtilities.Net
{
    public interface INetworkUtilities
    {
        bool IsNetworkAvailable { get; }

        void OpenNetworkConnectionsWindow();
    }

    public sealed class NetworkUtilities : INetworkUtilities
    {
        public bool IsNetworkAvailable => NetworkInterface.GetIsNetworkAvailable();

        /// <summary>
        /// The system's network settings window is not there to open here; the user is told so.
        /// </summary>
        public void OpenNetworkConnectionsWindow()
        {
            MessageBox.Show("Open the system's network settings to connect to the network.", "Network", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
