/*
 * Wizard page that implements IProfilesImporterPage by mapping the status, percentage text and
 * progress value onto two labels and a progress bar. The constructor builds a
 * ProfilesImporterPageLogic from this page, a ProfileImportWorker and the ProfileManager
 * singleton. Showing the page and cancelling are passed on to that logic object. When the import
 * finishes, the logic calls back here to raise ImportCompleted and to save the backup file's
 * folder in the application settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConnectionProfileManager;
using ConnectionProfileManager.BackgroundImport;
using ConnectionProfileManager.ImportProfiles;
using ConnectionProfileManager.ImportProfiles.ProfileImporter;
using DSUtilities.Templates.Wizard;
using Resources;

namespace ProfileImporterForms
{
    internal sealed class ProfilesImporterView : Page, IProfilesImporterPage
    {
        private readonly IPageNavigator _pageNavigator;

        private readonly ProfilesImporterPageLogic _pageLogic;

        private IContainer components;
        private Label _progressValueLabel;
        private ProgressBar _progressBar;
        private Label _statusLabel;

        public ProfilesImporterView(IPageNavigator pageNavigator)
        {
            // The controls are created first so that they exist before the page logic can write to
            // them.
            InitializeComponent();
            _pageNavigator = pageNavigator;

            var backgroundWorker = new ProfileImportWorker();
            // The page logic calls ReportProgress and CancelAsync on this worker, and these two
            // flags are what enable those calls.
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;

            _pageLogic = new ProfilesImporterPageLogic(this, backgroundWorker, ProfileManager.Instance);
        }

        #region IProfilesImporterPage Members

        public override IPageNavigator PageNavigator
        {
            get
            {
                return _pageNavigator;
            }
        }

        public string StatusMessage
        {
            get
            {
                return _statusLabel.Text;
            }
            set
            {
                _statusLabel.Text = value;
            }
        }

        public string ProgressPercentage
        {
            get
            {
                return _progressValueLabel.Text;
            }
            set
            {
                _progressValueLabel.Text = value;
            }
        }

        public void UpdateProgressBarValue(int progressValue)
        {
            // Setting a value outside the bar's Minimum to Maximum range throws
            // ArgumentOutOfRangeException.
            _progressBar.Value = progressValue;
        }

        protected override void OnPageShown()
        {
            // Showing the page is what starts the import run.
            _pageLogic.PageShown();
        }

        public void CancelImport()
        {
            _pageLogic.CancelImport();
        }

        public event EventHandler<EventArgs> ImportCompleted;

        public void StoreBackupPath()
        {
            // Path.GetDirectoryName removes the file name, so only the backup file's folder is
            // saved.
            var backupPath = BackupFileDirectoryName;

            var applicationSettings = AfmDatabaseLayer.ApplicationSettingsManager.Instance.ApplicationSettings;
            applicationSettings.BackupFolderLocation = backupPath;
        }

        private static string BackupFileDirectoryName
        {
            get
            {
                return System.IO.Path.GetDirectoryName(ImportWizardData.BackupFileFullName);
            }
        }

        public void RaiseImportCompletedEvent()
        {
            // The null check makes raising the event a no-op when nothing has subscribed.
            if (ImportCompleted != null)
            {
                ImportCompleted(this, EventArgs.Empty);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control's layout and text are applied from the form's resources by ApplyResources.
        /// SuspendLayout and ResumeLayout group these changes into one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ProfilesImporterView));
            _progressValueLabel = new Label();
            _progressBar = new ProgressBar();
            _statusLabel = new Label();
            SuspendLayout();
            // 
            // _progressValueLabel
            // 
            resources.ApplyResources(_progressValueLabel, StringPool.ReadString(14434));
            _progressValueLabel.Name = StringPool.ReadString(14434);
            // 
            // _progressBar
            // 
            resources.ApplyResources(_progressBar, StringPool.ReadString(14349));
            _progressBar.Name = StringPool.ReadString(14349);
            // 
            // _statusLabel
            // 
            resources.ApplyResources(_statusLabel, StringPool.ReadString(16265));
            _statusLabel.Name = StringPool.ReadString(16265);
            // 
            // ProfilesImporterView
            // 
            resources.ApplyResources(this, StringPool.ReadString(4331));
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(_progressValueLabel);
            Controls.Add(_progressBar);
            Controls.Add(_statusLabel);
            Name = StringPool.ReadString(16304);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
