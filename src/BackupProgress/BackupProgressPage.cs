/*
 * Saves the selected profiles into one archive, shows the progress and the outcome, and lets the
 * user open the finished archive. OnPageShown builds the archive path from the page data and
 * starts a BackgroundWorker, whose DoWork calls ProfileFileSaver.SaveProfiles on a pool thread.
 * Label and bar updates made from that thread go through Invoke. The completed handler then
 * switches the page to its success or failed layout and raises the matching status. Clicking the
 * archive link re-checks the network, read access and the file's existence before starting a
 * process on the archive, and a failed check can raise backRequested.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using AfmDatabaseLayer;
using BackupWizard;
using DSUtilities.CustomMessageBox;
using DSUtilities.IO;
using DSUtilities.Net;
using DSUtilities.Templates.Wizard;
using Localization;
using NativeInterop;
using ProfileBackupWizard;
using ProfileSerialization;
using Resources;

namespace BackupProgress
{
    /// <summary>
    /// Runs the save when shown and then serves as the result screen; the completed handler's two
    /// branches make the archive link or the failure label visible.
    /// </summary>
    internal sealed class BackupProgressPage : Page
    {
        #region Constants

        /// <summary>
        /// Sent to the bar's native handle in HandleBackupFail with ProgressBarErrorState as
        /// wParam, after the failure text has already read the bar's value.
        /// </summary>
        private const int ProgressBarSetStateMessage = 1040;
        private const int ProgressBarErrorState = 2;

        #endregion

        #region Fields

        private readonly IPageNavigator pageNavigator;
        private readonly IBackupLocationPageData pageData;

        /// <summary>
        /// Created in the constructor and set to null by CleanupThreadingResources, so it must not
        /// be used after Dispose.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        private int numberOfSelectedProfiles;
        /// <summary>
        /// Written on the worker thread by BackupConfigurations and read on the UI thread by the
        /// completed handler and IncrementProgressBar.
        /// </summary>
        private bool isBackupSuccessful;
        /// <summary>
        /// Built in OnPageShown; the worker saves to this path, and the link click checks and opens
        /// the same one.
        /// </summary>
        private string fullZipFilePath;
        private EventHandler<EventArgs> backRequested;

        private IContainer components;
        private Label labelPleaseWait;
        private ProgressBar backupProgressBar;
        private Label labelArchiveLocation;
        private LinkLabel linkLabelArchiveLocation;
        private Label labelBackupSummary;
        private Label labelBackupFail;

        #endregion

        #region Constructor

        public BackupProgressPage(IPageNavigator pageNavigator)
        {
            // One data instance lives as long as the page; GetPageData hands it out, so values
            // written through it are what OnPageShown reads.
            this.pageData = new BackupPageData();
            InitializeComponent();
            this.pageNavigator = pageNavigator;
            InitializeThreadingComponent();
        }

        #endregion

        #region Events

        public void AddBackRequestedHandler(EventHandler<EventArgs> handler)
        {
            backRequested += handler;
        }

        public void RemoveBackRequestedHandler(EventHandler<EventArgs> handler)
        {
            backRequested -= handler;
        }

        #endregion

        #region Properties

        public override IPageNavigator PageNavigator
        {
            get { return pageNavigator; }
        }

        #endregion

        #region Methods

        #region Wizard stuffs

        private void InitializeThreadingComponent()
        {
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += BackupConfigurations;
            backgroundWorker.RunWorkerCompleted += HandleBackupCompleted;
            // Required because CleanupThreadingResources calls CancelAsync, which throws
            // InvalidOperationException on a worker without cancellation support.
            backgroundWorker.WorkerSupportsCancellation = true;

        }

        public override bool ValidatePage()
        {
            return true;
        }

        public override IPageData GetPageData()
        {
            return pageData;
        }

        protected override void OnPageShown()
        {
            // Status stays Checking until HandleBackupCompleted reports Success or
            // HandleBackupFail reports Failed.
            RaisePageStatusChangedEvent(PageStatus.Checking);

            // Joins the chosen folder with a file name formatted from pool string 14200 using the
            // backup name and pool string 13692.
            fullZipFilePath = Path.Combine(pageData.BackupLocation,
                                          string.Format(CultureInfo.InvariantCulture,
                                                        StringPool.ReadString(14200), pageData.BackupFileName,
                                                        StringPool.ReadString(13692)));
            numberOfSelectedProfiles = pageData.SelectedProfiles.Count;

            // The bar jumps to 90 before saving starts. On success the worker adds 100 and
            // Increment caps the value at Maximum; on failure the bar keeps this value, which the
            // failure summary prints.
            backupProgressBar.Increment(90);
            labelPleaseWait.Visible = true;
            // Shows 1 of N, for example 1 of 4, until the worker updates it.
            labelPleaseWait.Text = string.Format(CultureInfo.InvariantCulture, LocalizedStrings.BackupProgressFormat(), 1, numberOfSelectedProfiles);
            backgroundWorker.RunWorkerAsync();
        }

        private void CleanupThreadingResources()
        {
            backgroundWorker.DoWork -= BackupConfigurations;
            backgroundWorker.RunWorkerCompleted -= HandleBackupCompleted;
            // Detaching first keeps RunWorkerCompleted from reaching HandleBackupCompleted after
            // disposal; CancelAsync only sets CancellationPending, which BackupConfigurations
            // checks before and after saving.
            backgroundWorker.CancelAsync();
            backgroundWorker.Dispose();
            backgroundWorker = null;
        }

        protected override void Dispose(bool disposing)
        {
            // components is set to null below, so a repeated Dispose skips the cleanup that would
            // otherwise touch the nulled worker.
            if (disposing && components != null)
            {
                CleanupThreadingResources();
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(BackupProgressPage));
            labelPleaseWait = new Label();
            backupProgressBar = new ProgressBar();
            labelArchiveLocation = new Label();
            linkLabelArchiveLocation = new LinkLabel();
            labelBackupSummary = new Label();
            labelBackupFail = new Label();
            SuspendLayout();

            resources.ApplyResources(labelPleaseWait, StringPool.ReadString(14312));
            labelPleaseWait.Name = StringPool.ReadString(14312);

            resources.ApplyResources(backupProgressBar, StringPool.ReadString(14349));
            backupProgressBar.MarqueeAnimationSpeed = 10;
            backupProgressBar.Name = StringPool.ReadString(14349);
            backupProgressBar.Style = ProgressBarStyle.Continuous;

            resources.ApplyResources(labelArchiveLocation, StringPool.ReadString(14374));
            labelArchiveLocation.Name = StringPool.ReadString(14374);

            linkLabelArchiveLocation.ActiveLinkColor = SystemColors.HotTrack;
            resources.ApplyResources(linkLabelArchiveLocation, StringPool.ReadString(14401));
            linkLabelArchiveLocation.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLabelArchiveLocation.LinkColor = SystemColors.HotTrack;
            linkLabelArchiveLocation.Name = StringPool.ReadString(14401);
            linkLabelArchiveLocation.TabStop = true;
            linkLabelArchiveLocation.LinkClicked += LinkLabelArchiveLocationLinkClicked;

            resources.ApplyResources(labelBackupSummary, StringPool.ReadString(14434));
            labelBackupSummary.Name = StringPool.ReadString(14434);

            resources.ApplyResources(labelBackupFail, StringPool.ReadString(14471));
            labelBackupFail.ForeColor = Color.Red;
            labelBackupFail.Name = StringPool.ReadString(14471);

            resources.ApplyResources(this, StringPool.ReadString(4331));
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(labelBackupFail);
            Controls.Add(labelBackupSummary);
            Controls.Add(linkLabelArchiveLocation);
            Controls.Add(labelArchiveLocation);
            Controls.Add(backupProgressBar);
            Controls.Add(labelPleaseWait);
            Name = StringPool.ReadString(14502);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Event Handlers

        #region Form Events

        private void LinkLabelArchiveLocationLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each check shows its own message and may raise backRequested, so the archive is
            // opened only when both pass.
            if (!IsArchiveLocationAccessible()) return;
            if (!CheckIfBackupFileExist(fullZipFilePath)) return;
            OpenReadOnlyBackupFile(fullZipFilePath);
        }

        private bool IsArchiveLocationAccessible()
        {
            var validator = IOFactory.Instance.CreateDirectoryValidator();
            var networkUtilities = new NetworkUtilities();
            // An unreachable network path stops here. Cancel asks the wizard to step back, the
            // other answer opens the network connections window, and the click is dropped either
            // way.
            if (validator.IsNetworkPath(linkLabelArchiveLocation.Text) && !networkUtilities.IsNetworkAvailable)
            {
                if (DisplayNetworkNotAvailableResult() == CustomDialogResult.Cancel)
                {
                    RaiseBackRequested();
                }
                else
                {
                    networkUtilities.OpenNetworkConnectionsWindow();
                }
                return false;
            }
            // An empty result lets the click go on; any other value is handed to
            // ShowReadAccessDeniedFileMessageBox and the click stops.
            var deniedAccessFile = validator.GetReadAccessDeniedFolderPath(linkLabelArchiveLocation.Text);
            if (deniedAccessFile == string.Empty)
                return true;
            ShowReadAccessDeniedFileMessageBox(deniedAccessFile);
            return false;
        }

        private static CustomDialogResult DisplayNetworkNotAvailableResult()
        {
            // The message is pool format 14213, filled with three localized texts and
            // Environment.NewLine as the second argument.
            var networkNotAvailableDialog = new CustomMessageBox
                                                {
                                                    Title = LocalizedStrings.NetworkNotAvailableTitle(),
                                                    Message =
                                                        string.Format(StringPool.ReadString(14213),
                                                                      LocalizedStrings.LocalizedText132(),
                                                                      Environment.NewLine, LocalizedStrings.LocalizedText038(),
                                                                      LocalizedStrings.LocalizedText009()),
                                                    MessageBoxIcon = MessageBoxIcon.Information,
                                                    DialogButtons = CustomMessageBoxButtons.OKCancel
                                                };
            return networkNotAvailableDialog.ShowDialog();
        }

        private void RaiseBackRequested()
        {
            // Copying to a local keeps the null check and the call on the same delegate even if a
            // handler is removed in between.
            EventHandler<EventArgs> handler = backRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private static void ShowReadAccessDeniedFileMessageBox(string deniedAccessFilePath)
        {
            // Starts the process named by pool string 14244 with the folder path as its argument;
            // OpenReadOnlyBackupFile starts the same one.
            Process.Start(StringPool.ReadString(14244), deniedAccessFilePath);
        }

        private bool CheckIfBackupFileExist(string fullZipFilePath)
        {
            var validator = IOFactory.Instance.CreateFileValidator();
            if (validator.FileExists(fullZipFilePath) == FileValidationResult.Valid)
            {
                return true;
            }
            // A missing archive shows a notice and also asks the wizard to step back.
            MessageBox.Show(this, LocalizedStrings.BackupFileNotFoundMessage(), LocalizedStrings.BackupFileNotFoundTitle(),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            RaiseBackRequested();
            return false;
        }

        private static void OpenReadOnlyBackupFile(string fullZipFilePath)
        {
            // The archive path is placed between pool strings 14271 and 14292 to form the single
            // argument line.
            Process.Start(StringPool.ReadString(14244), StringPool.ReadString(14271) + fullZipFilePath + StringPool.ReadString(14292));
        }

        #endregion

        #region Background Worker Events

        private void HandleBackupCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread because the worker was started from OnPageShown; the folder
            // goes into application settings only after a successful save.
            if (isBackupSuccessful)
            {
                HandleBackupSuccess();
                ApplicationSettingsManager.Instance.ApplicationSettings.BackupFolderLocation = pageData.BackupLocation;
                RaisePageStatusChangedEvent(PageStatus.Success);
            }
            else
            {
                HandleBackupFail();
            }
        }

        private void HandleBackupSuccess()
        {
            labelBackupSummary.Text = LocalizedStrings.BackupSucceededSummary();
            labelPleaseWait.Text =
                string.Format(CultureInfo.InvariantCulture, LocalizedStrings.BackupProgressFormat(), numberOfSelectedProfiles, numberOfSelectedProfiles);
            // Both location controls are shown together; the link text set next is the path the
            // click handler validates.
            labelArchiveLocation.Visible = linkLabelArchiveLocation.Visible = true;
            SetLinkLabelArchiveLocation();
        }

        private void SetLinkLabelArchiveLocation()
        {
            // TrimEnd removes every trailing backslash, so D:\Backups\ and D:\Backups both become
            // D:\Backups before pool suffix 14295 is added.
            var filePathWithoutEndingBackSlash = pageData.BackupLocation.TrimEnd('\\');
            linkLabelArchiveLocation.Text = filePathWithoutEndingBackSlash + StringPool.ReadString(14295);
        }

        private void HandleBackupFail()
        {
            // Called from the worker thread in BackupConfigurations and from the UI thread in the
            // completed handler, so it marshals itself when needed.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(HandleBackupFail));
                return;
            }
            // Pool format 14298 is filled with the bar's current value, for example 90 when only
            // OnPageShown's increment has applied.
            labelBackupSummary.Text = string.Format(CultureInfo.InvariantCulture,
                                                    StringPool.ReadString(14298),
                                                    backupProgressBar.Value);
            ProgressBarNative.SendMessage(backupProgressBar.Handle, ProgressBarSetStateMessage, new IntPtr(ProgressBarErrorState), IntPtr.Zero);
            labelBackupFail.Visible = true;
            labelPleaseWait.Visible = false;
            RaisePageStatusChangedEvent(PageStatus.Failed);
        }

        private void BackupConfigurations(object sender, DoWorkEventArgs e)
        {
            // A run that returns before saving must not report an earlier run's success.
            isBackupSuccessful = false;
            SetLabelPleaseWaitText();

            //Cancellation Pending
            if (backgroundWorker.CancellationPending) return;
            // The Length check guards Substring(0, 2); the network is checked before saving only
            // for paths whose first two characters equal pool string 14307.
            if (fullZipFilePath.Length > 1 && fullZipFilePath.Substring(0, 2).Equals(StringPool.ReadString(14307)))
                if (!new NetworkUtilities().IsNetworkAvailable)
                {
                    // Returns without saving; isBackupSuccessful is false, so the completed
                    // handler shows the failure again.
                    HandleBackupFail(); return;
                }
            // SaveProfiles blocks until it finishes, so cancellation is noticed only at the two
            // checks and not during the save.
            isBackupSuccessful = ProfileFileSaver.SaveProfiles(fullZipFilePath, pageData.SelectedProfiles);

            //Cancellation Pending
            if (backgroundWorker.CancellationPending) return;
            // IncrementProgressBar adds only after a successful save, so a failed save leaves the
            // bar unchanged for the failure text.
            IncrementProgressBar(100);
        }

        private void SetLabelPleaseWaitText()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetLabelPleaseWaitText));
                return;
            }
            // A midpoint estimate: 5 profiles show 2 of 5, and 1 profile gives 0, which is
            // replaced by 1 so the label shows 1 of 1.
            var itemsLeft = numberOfSelectedProfiles / 2;
            labelPleaseWait.Text = string.Format(CultureInfo.InvariantCulture, LocalizedStrings.BackupProgressFormat(), itemsLeft == 0 ? 1 : itemsLeft, numberOfSelectedProfiles);
        }

        private void IncrementProgressBar(int valueToBeIncrementBy)
        {
            // The lambda captures the amount so that the marshalled call repeats with the same
            // value on the UI thread.
            MethodInvoker method = () => IncrementProgressBar(valueToBeIncrementBy);
            if (InvokeRequired)
            {
                Invoke(method);
                return;
            }
            if (isBackupSuccessful)
                backupProgressBar.Increment(valueToBeIncrementBy);
        }

        #endregion

        #endregion

        #endregion
    }
}
