namespace ConnectionProfileManager.ImportProfiles.ImportWizard
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using AfmDatabaseLayer;
    using BackupFileRetrieverUi;
    using DSUtilities.Templates.Wizard;
    using ProfileImporterForms;
    using ProfileImportWizard;
    using Resources;

    /// <summary>
    /// This form provides an easy way for the user to be able to import a backup.
    /// </summary>
    public sealed class ImportWizard : WizardTemplate, IImportWizard
    {
        private ImportWizardLogic _importWizardLogic;

        private IContainer components;

        /// <summary>
        /// Default ctor.
        /// </summary>
        public ImportWizard()
        {
            InitializeComponent();

            var importWizardPageNavigator = new ImportWizardPageNavigator(this);

            _importWizardLogic = new ImportWizardLogic(this);

            // Starts in the backup folder from the application settings, with no file preselected.
            var backupFilesRetrieverPage = new BackupFilesRetrieverPage(importWizardPageNavigator,
                                                                       ApplicationSettingsManager.Instance.ApplicationSettings.BackupFolderLocation);

            var profilesRetrieverPage = new ProfileRetrieverWizardPage(importWizardPageNavigator);

            var profilesImporterPage = new ProfilesImporterView(importWizardPageNavigator);

            // Later pages start disabled so they cannot take input until navigation reaches them.
            profilesRetrieverPage.Enabled = false;
            profilesImporterPage.Enabled = false;

            _importWizardLogic.Initialize(backupFilesRetrieverPage, profilesRetrieverPage, profilesImporterPage);
        }

        /// <summary>
        /// Ctor, the backup location and the backup file will be preset.
        /// </summary>
        /// <param name="backupFileFullName"> The full backup file name to use for all import operations. </param>
        public ImportWizard(string backupFileFullName)
        {
            InitializeComponent();

            var importWizardPageNavigator = new ImportWizardPageNavigator(this);

            _importWizardLogic = new ImportWizardLogic(this);

            // The folder is derived from the file, so a file of C:\Backups\a.bak opens the page in
            // C:\Backups with that file selected.
            var backupFilesRetrieverPage = new BackupFilesRetrieverPage(importWizardPageNavigator,
                                                                       Path.GetDirectoryName(backupFileFullName),
                                                                       backupFileFullName);

            var profilesRetrieverPage = new ProfileRetrieverWizardPage(importWizardPageNavigator);

            var profilesImporterPage = new ProfilesImporterView(importWizardPageNavigator);

            profilesRetrieverPage.Enabled = false;
            profilesImporterPage.Enabled = false;

            _importWizardLogic.Initialize(backupFilesRetrieverPage, profilesRetrieverPage, profilesImporterPage);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the next button should be visible or not.
        /// </summary>
        public bool IsNextButtonVisible
        {
            get { return btnNext.Visible; }

            set { btnNext.Visible = value; }
        }

        /// <summary>
        /// Gets or sets the text of the cancel button.
        /// </summary>
        public string CancelButtonText
        {
            get { return btnCancel.Text; }

            set { btnCancel.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the back button should be visible or not.
        /// </summary>
        public bool IsBackButtonVisible
        {
            get { return btnBack.Visible; }

            set { btnBack.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the next button should be enabled or not.
        /// </summary>
        public bool IsNextButtonEnabled
        {
            get { return btnNext.Enabled; }

            set { btnNext.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the accept button should be enabled or not.
        /// </summary>
        public bool IsAcceptButtonEnabled
        {
            // Setting false clears AcceptButton entirely, so Enter then triggers no button on the
            // form.
            get { return AcceptButton == btnNext; }

            set { AcceptButton = value ? btnNext : null; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the cancel button should be enabled or not.
        /// </summary>
        public bool IsCancelButtonEnabled
        {
            // Setting false clears CancelButton, so Escape no longer closes the form through the
            // cancel button.
            get { return CancelButton == btnCancel; }

            set { CancelButton = value ? btnCancel : null; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the back button should be enabled or not.
        /// </summary>
        public bool IsBackButtonEnabled
        {
            get { return btnBack.Enabled; }

            set { btnBack.Enabled = value; }
        }

        /// <summary>
        /// Makes the cancel button the accept button of the form.
        /// </summary>
        public void SetAcceptButtonAsClose()
        {
            AcceptButton = btnCancel;
        }

        /// <summary>
        /// Gets or sets the main instructions text in the wizard.
        /// </summary>
        public string MainInstructionText
        {
            get { return lblMainInstruction.Text; }

            set { lblMainInstruction.Text = value; }
        }

        /// <summary>
        /// Called when the next button is clicked.
        /// </summary>
        protected override void btnNext_Click(object sender, EventArgs e)
        {
            _importWizardLogic.NextButtonClick();
        }

        /// <summary>
        /// Called when the back button is clicked.
        /// </summary>
        protected override void btnBack_Click(object sender, EventArgs e)
        {
            _importWizardLogic.BackButtonClick();
        }

        /// <summary>
        /// Called right before the form is closed.
        /// used for cancelling an import that has not finished yet.
        /// </summary>
        private void ImportWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            _importWizardLogic.OnFormClosing();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ImportWizard));
            pnlBottomButtons.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(lblMainInstruction, StringPool.ReadString(13388));
            resources.ApplyResources(pnlBottomButtons, StringPool.ReadString(4397));
            resources.ApplyResources(btnCancel, StringPool.ReadString(572));
            pnlBase.BorderStyle = BorderStyle.None;
            resources.ApplyResources(pnlBase, StringPool.ReadString(4430));
            resources.ApplyResources(btnBack, StringPool.ReadString(4445));
            resources.ApplyResources(btnNext, StringPool.ReadString(4460));
            resources.ApplyResources(btnFinish, StringPool.ReadString(4475));
            AcceptButton = btnNext;
            resources.ApplyResources(this, StringPool.ReadString(4331));
            AutoScaleMode = AutoScaleMode.Font;
            Name = StringPool.ReadString(16229);
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += ImportWizard_FormClosing;
            pnlBottomButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Explicit implementation lets the logic close the form through the interface without
        /// exposing another public Close.
        /// </summary>
        void IImportWizard.Close()
        {
            Close();
        }
    }
}
