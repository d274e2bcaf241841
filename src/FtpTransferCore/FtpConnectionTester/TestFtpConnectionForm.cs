/*
 * Dialog that tests a server connection as soon as it is shown. The Shown handler runs
 * TestConnection on a pool thread so the window stays responsive, then enables Close.
 * TestConnection connects through FtpComponentConnector, disconnects at once, and records the
 * outcome in IsConnectionSuccessful and NewConnectionSettings, with the status message marshalled
 * back to the label.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using FtpTransferCore.FtpComponentContract;
using RebexFtpComponent;

namespace FtpTransferCore.FtpConnectionTester
{
    /// <summary>
    /// Connects and logs in with the given settings when shown, and reports success or failure.
    /// </summary>
    public sealed class TestFtpConnectionForm : Form
    {
        private readonly IFtpConnectionSettings _settings;
        private readonly ComponentFactory _componentFactory;
        private readonly Label lblStatus = new Label { Dock = DockStyle.Fill, Padding = new Padding(10) };
        /// <summary>
        /// Stays disabled until the test finishes, and serves as both the Accept and the Cancel
        /// button.
        /// </summary>
        private readonly Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Enabled = false };

        public TestFtpConnectionForm(IFtpConnectionSettings settings, ComponentFactory componentFactory)
        {
            _settings = settings;
            _componentFactory = componentFactory;
            Text = "Test FTP Connection";
            ClientSize = new Size(420, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            Controls.Add(lblStatus);
            Controls.Add(btnClose);
            AcceptButton = CancelButton = btnClose;
            // The test starts on Shown rather than in the constructor, so the window handle exists
            // by the time the worker calls Invoke.
            Shown += async (sender, e) => await TestAsync();
        }

        public bool IsConnectionSuccessful { get; private set; }

        /// <summary>
        /// The settings that connected, or null when the test failed.
        /// </summary>
        public IFtpConnectionSettings NewConnectionSettings { get; private set; }

        private async Task TestAsync()
        {
            lblStatus.Text = $"Connecting to {_settings.Host}:{_settings.Port}...";
            await Task.Run(() => TestConnection());
            btnClose.Enabled = true;
            btnClose.Focus();
        }

        /// <summary>
        /// Connects, logs in and disconnects; the outcome is kept in IsConnectionSuccessful.
        /// </summary>
        internal void TestConnection()
        {
            string status;
            try
            {
                using (var component = FtpComponentConnector.Connect(_componentFactory, _settings))
                {
                    component.Disconnect();
                }

                IsConnectionSuccessful = true;
                // A copy is kept, so later edits to the caller's settings object don't change the
                // settings that were tested.
                NewConnectionSettings = _settings.Clone();
                status = "Connected and logged in successfully.";
            }
            catch (Exception exception)
            {
                IsConnectionSuccessful = false;
                NewConnectionSettings = null;
                status = "The connection failed: " + exception.Message;
            }

            // Invoke needs a window handle. When TestConnection is called on a form that has none,
            // the label is set directly on the calling thread.
            if (IsHandleCreated)
            {
                // Invoke blocks the worker until the UI thread has set the label.
                Invoke((Action)(() => lblStatus.Text = status));
            }
            else
            {
                lblStatus.Text = status;
            }
        }
    }
}
