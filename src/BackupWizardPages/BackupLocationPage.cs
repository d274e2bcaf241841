/*
 * Shows the backup wizard page where the user picks a backup folder, a backup file name and which
 * transfer profiles to include. The constructor builds the controls, fills the location box from
 * the application settings and puts one pre-checked list row per stored profile. The wizard calls
 * ValidatePage to check these inputs in a fixed order, and GetPageData to hand them on. The folder
 * is written back to the application settings only when validation passes. Error marks from the
 * shared ErrorProvider are cleared whenever the user edits a box or toggles a row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AfmDatabaseLayer;
using ConnectionProfileManager;
using ConnectionProfileManager.ExportProfiles;
using DSUtilities;
using DSUtilities.Controls;
using DSUtilities.Controls.DSListView;
using DSUtilities.Controls.SelectFolderDialog;
using DSUtilities.CustomMessageBox;
using DSUtilities.IO;
using DSUtilities.Templates.Wizard;
using FtpTransferCore.ClientSettings;
using TransferProfiles;

namespace BackupWizardPages
{
    internal sealed class BackupLocationPage : Page
    {
        /// <summary>
        /// Created here and filled only by GetPageData, so the same object is returned on every
        /// call.
        /// </summary>
        readonly BackupSettingsPages.IBackupSettingsPageData pageData;
        readonly IPageNavigator pageNavigator;
        // Represents the previous location of backup folder
        string previousBackupLocation;

        #region Private Variables

        private System.ComponentModel.IContainer components;
        private Label txtBackupInformation;
        private Label lblBackupLocation;
        private PathTextBox txtBackupLocation;
        private Button btnBackup;
        private Label lblProfiles;
        private DSListView chkLstProfiles;
        private ColumnHeader chrColEmpty;
        private ColumnHeader chrColProfileName;
        private ColumnHeader chrColConnectionType;
        private PathTextBox txtBackupFile;
        private ErrorProvider errorProvider;
        private LinkLabel lblHelpVideo;
        private System.Windows.Forms.ColumnHeader chrColTransferType;
        
        #endregion

        /// <summary>
        /// InitializeComponent must run before any control is touched. The MultiSelect assignment
        /// afterwards overrides the designer's false.
        /// </summary>
        public BackupLocationPage(IPageNavigator pageNavigator) : base() {

            pageData = new BackupWizard.BackupWizardData();
            InitializeComponent();

            this.pageNavigator = pageNavigator;
            chkLstProfiles.MultiSelect = true;

            chrColEmpty.ImageIndex = 0;

            previousBackupLocation = txtBackupLocation.Text = ApplicationSettingsManager.Instance.ApplicationSettings.BackupFolderLocation;
            txtBackupFile.Text = GetDefaultBackupFileName();

            LoadProfiles();
            ResizeColumns();
        }

        /// <summary>
        /// Column 3 is set to -1, which makes the ListView size it to its contents. The remaining
        /// width, after column 0 and column 3, is split evenly between the name and connection
        /// columns; e.g. a 600 px list with widths 20 and 80 gives (600 - 100) / 2 = 250 each.
        /// </summary>
        private void ResizeColumns()
        {
            chkLstProfiles.Columns[3].Width = -1;

            int columnWidth = (chkLstProfiles.Width - (chkLstProfiles.Columns[0].Width + chkLstProfiles.Columns[3].Width)) / 2;

            chkLstProfiles.Columns[1].Width = chkLstProfiles.Columns[2].Width = columnWidth;
        }

        private static string GetDefaultBackupFileName()
        {
            return IOFactory.Instance.CreateFileValidator().GetDefaultFileName(Resources.StringPool.ReadString(13450));
        }

        /// <summary>
        /// Any profile type that GetTransferType does not recognise throws ArgumentException here,
        /// which escapes the constructor.
        /// </summary>
        private void LoadProfiles()
        {
            IEnumerable<ITransferProfile> profiles = ProfileManager.Instance.TransferProfiles;

            foreach (var lvi in profiles.Select(CreateProfileListItem))
            {
                chkLstProfiles.Items.Add(lvi);
            }
        }

        /// <summary>
        /// The first cell is left empty because column 0 only carries the check box. The profile is
        /// stored in Tag so GetPageData can recover it from checked rows, and every row starts
        /// checked, so by default all profiles are backed up.
        /// </summary>
        private static ListViewItem CreateProfileListItem(ITransferProfile profile)
        {
            ListViewItem listViewItem = new ListViewItem(string.Empty) { Tag = profile };

            listViewItem.SubItems.Add(profile.Name);
            listViewItem.SubItems.Add(GetConnectionType(profile));
            listViewItem.SubItems.Add(GetTransferType(profile));

            listViewItem.Checked = true;
            listViewItem.ToolTipText = profile.Name;

            return listViewItem;
        }

        /// <summary>
        /// The four branches are tested in order: local/local, FTP/FTP (both hosts), local/FTP
        /// (right host), and then every other combination, which reads the host from the left
        /// settings.
        /// </summary>
        private static string GetConnectionType(ITransferProfile profile) {
            if (profile.LeftFileManagerSettings is LocalClientSettings &&
                profile.RightFileManagerSettings is LocalClientSettings)
            {
                return Resources.StringPool.ReadString(13465);
            }

            if (profile.LeftFileManagerSettings is FtpClientSettings &&
                profile.RightFileManagerSettings is FtpClientSettings)
            {
                return string.Format(CultureInfo.InvariantCulture,
                    Resources.StringPool.ReadString(13482),
                    (profile.LeftFileManagerSettings as FtpClientSettings).FtpConnectionSettings.Host,
                    (profile.RightFileManagerSettings as FtpClientSettings).FtpConnectionSettings.Host);
            }

            if (profile.LeftFileManagerSettings is LocalClientSettings &&
                profile.RightFileManagerSettings is FtpClientSettings)
            {
                return string.Format(CultureInfo.InvariantCulture,
                    Resources.StringPool.ReadString(13531),
                    (profile.RightFileManagerSettings as FtpClientSettings).FtpConnectionSettings.Host);
            }

            return string.Format(CultureInfo.InvariantCulture,
                Resources.StringPool.ReadString(13564),
                (profile.LeftFileManagerSettings as FtpClientSettings).FtpConnectionSettings.Host);
        }

        /// <summary>
        /// Only the two profile types checked here are accepted; any other type throws.
        /// </summary>
        private static string GetTransferType(ITransferProfile profile)
        {
            if (profile is QuickConnectProfile)
            {
                return Resources.StringPool.ReadString(13597);
            }

            if (profile is AutomatedTransferProfile)
            {
                return Resources.StringPool.ReadString(13624);
            }

            throw new ArgumentException(Resources.StringPool.ReadString(13659));
        }
       
        public override IPageNavigator PageNavigator
		{
            get
		    {
		        return pageNavigator;
		    }
		}

        /// <summary>
        /// Checks run in this order, and the first failure stops validation: reserved file name,
        /// folder validity, free space, at least one checked profile, then confirmation for an
        /// existing file. The folder is saved to the application settings only after all of them
        /// pass.
        /// </summary>
        public override bool ValidatePage()
        {
            //Check backup folder location valid
            if (!ValidateBackupLocation())
            {
                return false;
            }
            if (IsLowDiskSpace(txtBackupLocation.Text))
            {
                errorProvider.SetError(txtBackupLocation, Localization.LocalizedStrings.LowDiskSpaceError());
                txtBackupLocation.Select();
                txtBackupLocation.Focus();
                return false;
            }

            //Check the atleast one checkbox is checked
            if (chkLstProfiles.CheckedItems.Count == 0)
            {
                errorProvider.SetError(lblProfiles, Localization.LocalizedStrings.NoProfileCheckedError());
                return false;
            }

            // The path is built from the folder, the file name and the resource string, which is
            // also shown in the overwrite message. Choosing OK continues and keeps the existing
            // name.
            if (File.Exists(Path.Combine(txtBackupLocation.Text, txtBackupFile.Text + Resources.StringPool.ReadString(13692))))
            {
                string messageText = string.Format(CultureInfo.InvariantCulture,
                    Localization.LocalizedStrings.BackupFileExistsMessage(),
                    txtBackupFile.Text, Resources.StringPool.ReadString(13692));

                var customMessageBox = new CustomMessageBox()
                {
                    Title = Localization.LocalizedStrings.BackupFileExistsTitle(),
                    Message = messageText,
                    MessageBoxIcon = MessageBoxIcon.Information,
                    DialogButtons = CustomMessageBoxButtons.OK | CustomMessageBoxButtons.Cancel
                };

                if (customMessageBox.ShowDialog() == CustomDialogResult.Cancel)
                {
                    txtBackupFile.Focus();
                    return false;
                }
            }

            ApplicationSettingsManager.Instance.ApplicationSettings.BackupFolderLocation = txtBackupLocation.Text;
            return true;
        }

        /// <summary>
        /// The file name is checked before the folder, so only one error is shown at a time.
        /// </summary>
        private bool ValidateBackupLocation()
        {
            if (!ValidateBackupFileName())
            {
                return false;
            }

            //Check the filepath validity
            DirectoryValidationResult directoryValidationResult = IOFactory.Instance.CreateDirectoryValidator().Validate(txtBackupLocation.Text.Trim(), true, true);

            //Do select all to avoid accidental keypress
            txtBackupLocation.SelectAll();

            // On success the box text is replaced with the validator's FolderPath. That fires
            // TextChanged, which clears every error on the page.
            return ApplyDirectoryValidationResult(directoryValidationResult);
        }

        private bool ValidateBackupFileName()
        {
            if (!RegularExpressionValidator.ContainsReservedKeyword(txtBackupFile.Text))
            {
                return true;
            }

            errorProvider.SetError(txtBackupFile, Localization.LocalizedStrings.ReservedBackupFileNameError());
            txtBackupFile.Focus();
            return false;
        }

        /// <summary>
        /// Only the Valid result type succeeds; any other type puts the validator's own message on
        /// the location box.
        /// </summary>
        private bool ApplyDirectoryValidationResult(DirectoryValidationResult directoryValidationResult)
        {
            if (directoryValidationResult.DirectoryValidationResultType == DirectoryValidationResultType.Valid)
            {
                txtBackupLocation.Text = directoryValidationResult.FolderPath;
                return true;
            }

            errorProvider.SetError(txtBackupLocation, directoryValidationResult.ErrorMessage);
            return false;
        }

        /// <summary>
        /// The free space is read for the root of the path, so a folder on any drive is judged by
        /// that drive. Exactly 1,048,576 bytes free still counts as low, because the test is &lt;=.
        /// </summary>
        private static bool IsLowDiskSpace(string folderPath)
        {
            var freeSpace = IOFactory.Instance.CreateDirectoryValidator().GetFreeDiskSpace(Path.GetPathRoot(folderPath));
            return freeSpace <= 1048576; // 1048576 = 1*1024*1024 = 1MB Exact size in bytes
        }

        /// <summary>
        /// A new list is built on every call, in CheckedItems order, from the profiles stored in
        /// each row's Tag.
        /// </summary>
        public override IPageData GetPageData()
        {
            pageData.BackupFileName = txtBackupFile.Text;
            pageData.BackupLocation = txtBackupLocation.Text;
            pageData.SelectedProfiles = new List<ITransferProfile>();
            foreach (ListViewItem item in chkLstProfiles.CheckedItems)
            {
                pageData.SelectedProfiles.Add((ITransferProfile)item.Tag);
            }
            return pageData;
        }

        protected override void OnPageHidden()
        {
            errorProvider.Clear();
        }

        #region Private EventHandlers

        /// <summary>
        /// A null or empty selection leaves the box unchanged. A path longer than 180 characters is
        /// refused before it reaches the box, and previousBackupLocation moves only when the chosen
        /// folder validates.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            string path = BrowseForFolder();
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            //Validate path exceed max length
            if (IsPathTooLong(path))
            {
                ShowPathTooLongMessage();
                btnBackup.Focus();
                return;
            }
                    
            txtBackupLocation.Text = path;
            if (ValidateBackupLocation()) //Check the filepath validity
            {
                previousBackupLocation = txtBackupLocation.Text;
            }
        }

        private string BrowseForFolder()
        {
            SelectFolderDialog browserDialog = new SelectFolderDialog();
            browserDialog.ShowDialog(CreateFolderDialogParams());

            return browserDialog.SelectedPath;
        }

        /// <summary>
        /// The dialog opens at the folder currently typed in the box.
        /// </summary>
        private SelectFolderDialogParams CreateFolderDialogParams()
        {
            return new SelectFolderDialogParams
            {
                Description = Localization.LocalizedStrings.BackupLocationBrowserDescription(),
                PathToSelect = txtBackupLocation.Text,
                ShowNewFolderBtn = true,
            };
        }

        private static bool IsPathTooLong(string folderPath)
        {
            string path;
            try
            {
                path = folderPath;
            }
            catch (PathTooLongException)
            {
                return true;
            }

            return path.Length > 180;
        }

        /// <summary>
        /// The message is formatted with the same 180-character limit as IsPathTooLong, plus a line
        /// break.
        /// </summary>
        private static void ShowPathTooLongMessage()
        {
            string messageText = string.Format(Localization.LocalizedStrings.BackupPathTooLongMessage(), 180, Environment.NewLine);
            global::System.Windows.Forms.MessageBox.Show(messageText, Localization.LocalizedStrings.PathTooLongTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// ErrorProvider.Clear removes the marks from all controls, not only this box.
        /// </summary>
        private void txtBackupFile_TextChanged(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }

        /// <summary>
        /// A blank or whitespace-only name is replaced with the default name when focus leaves the
        /// box, so the field never stays empty.
        /// </summary>
        private void txtBackupFile_Leave(object sender, EventArgs e)
        {
            txtBackupFile.Text = txtBackupFile.Text.Trim();
            if (string.IsNullOrEmpty(txtBackupFile.Text))
            {
                txtBackupFile.Text = GetDefaultBackupFileName();
            }
        }

        private void txtBackupLocation_TextChanged(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }

        /// <summary>
        /// Re-enables Cancel, which txtBackupLocation_Enter disabled when focus entered the box.
        /// </summary>
        private void txtBackupLocation_Leave(object sender, EventArgs e)
        {
            txtBackupLocation.Text = txtBackupLocation.Text.Trim();
            if (string.IsNullOrEmpty(txtBackupLocation.Text))
            {
                txtBackupLocation.Text = previousBackupLocation;
            }
            SetCancelEnabled(true);
        }

        /// <summary>
        /// ParentForm is null while the page is not hosted in a form; in that case nothing happens.
        /// </summary>
        private void SetCancelEnabled(bool isEnabled)
        {
            ExportWizard exportWizard = (ExportWizard)ParentForm;

            if (exportWizard != null)
            {
                exportWizard.IsCancelEnabled = isEnabled;
            }
        }

        private void txtBackupLocation_Enter(object sender, EventArgs e)
        {
            SetCancelEnabled(false);
        }

        /// <summary>
        /// While this box has focus, Cancel is disabled (see the Enter handler), so Escape here
        /// closes the hosting wizard directly.
        /// </summary>
        private void txtBackupLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                return;
            }

            ExportWizard exportWizard = (ExportWizard)ParentForm;

            if (exportWizard != null)
            {
                exportWizard.Close();
            }
        }

        private void lblHelpVideo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProductServices.Instance.ShowHelpGuide(Resources.StringPool.ReadString(13703));
        }

        private void chkLstProfiles_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            errorProvider.Clear();
        }


        #endregion Private EventHandlers



        /// <summary>
        /// The components container holds the ErrorProvider, so it is disposed here together with
        /// the page.
        /// </summary>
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

        
        /// <summary>
        /// Creates the controls, applies their resource-driven layout and text, and wires the event
        /// handlers. The errorProvider is bracketed by BeginInit/EndInit, and layout is suspended
        /// until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupLocationPage));
            this.txtBackupInformation = new System.Windows.Forms.Label();
            this.lblBackupLocation = new System.Windows.Forms.Label();
            this.btnBackup = new System.Windows.Forms.Button();
            this.lblProfiles = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblHelpVideo = new System.Windows.Forms.LinkLabel();
            this.chkLstProfiles = new DSUtilities.Controls.DSListView.DSListView();
            this.chrColEmpty = new System.Windows.Forms.ColumnHeader();
            this.chrColProfileName = new System.Windows.Forms.ColumnHeader();
            this.chrColConnectionType = new System.Windows.Forms.ColumnHeader();
            this.chrColTransferType = new System.Windows.Forms.ColumnHeader();
            this.txtBackupLocation = new DSUtilities.Controls.PathTextBox();
            this.txtBackupFile = new DSUtilities.Controls.PathTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBackupInformation
            // 
            resources.ApplyResources(this.txtBackupInformation, "txtBackupInformation");
            this.txtBackupInformation.Name = "txtBackupInformation";
            // 
            // lblBackupLocation
            // 
            resources.ApplyResources(this.lblBackupLocation, "lblBackupLocation");
            this.lblBackupLocation.Name = "lblBackupLocation";
            // 
            // btnBackup
            // 
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // lblProfiles
            // 
            resources.ApplyResources(this.lblProfiles, "lblProfiles");
            this.lblProfiles.Name = "lblProfiles";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // lblHelpVideo
            // 
            this.lblHelpVideo.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.lblHelpVideo, "lblHelpVideo");
            this.lblHelpVideo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblHelpVideo.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.lblHelpVideo.Name = "lblHelpVideo";
            this.lblHelpVideo.TabStop = true;
            this.lblHelpVideo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelpVideo_LinkClicked);
            // 
            // chkLstProfiles
            // 
            resources.ApplyResources(this.chkLstProfiles, "chkLstProfiles");
            this.chkLstProfiles.BannerMessageColor = System.Drawing.SystemColors.GrayText;
            this.chkLstProfiles.BannerMessageWithLink = null;
            this.chkLstProfiles.BannerTextTopAlignment = DSUtilities.Controls.DSListView.BannerTextTopAlignment.Center;
            this.chkLstProfiles.BannerTextTopMargin = 20;
            this.chkLstProfiles.CheckBoxes = true;
            this.chkLstProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chrColEmpty,
            this.chrColProfileName,
            this.chrColConnectionType,
            this.chrColTransferType});
            this.chkLstProfiles.ColumnSortType = DSUtilities.Controls.DSListView.ColumnsSortType.AllColumn;
            this.chkLstProfiles.FullRowSelect = true;
            this.chkLstProfiles.HeaderCheckBox = true;
            this.chkLstProfiles.HideSelection = false;
            this.chkLstProfiles.MultiSelect = false;
            this.chkLstProfiles.Name = "chkLstProfiles";
            this.chkLstProfiles.OwnerDraw = true;
            this.chkLstProfiles.ShowItemToolTips = true;
            this.chkLstProfiles.SortableColumns = ((System.Collections.Generic.List<int>)(resources.GetObject("chkLstProfiles.SortableColumns")));
            this.chkLstProfiles.UseCompatibleStateImageBehavior = false;
            this.chkLstProfiles.View = System.Windows.Forms.View.Details;
            this.chkLstProfiles.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.chkLstProfiles_ItemChecked);
            // 
            // chrColEmpty
            // 
            resources.ApplyResources(this.chrColEmpty, "chrColEmpty");
            // 
            // chrColProfileName
            // 
            resources.ApplyResources(this.chrColProfileName, "chrColProfileName");
            // 
            // chrColConnectionType
            // 
            resources.ApplyResources(this.chrColConnectionType, "chrColConnectionType");
            // 
            // chrColTransferType
            // 
            resources.ApplyResources(this.chrColTransferType, "chrColTransferType");
            // 
            // txtBackupLocation
            // 
            resources.ApplyResources(this.txtBackupLocation, "txtBackupLocation");
            this.txtBackupLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtBackupLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtBackupLocation.Name = "txtBackupLocation";
            this.txtBackupLocation.ShowCueBanner = true;
            this.txtBackupLocation.ValidationType = DSUtilities.Controls.ValidationType.Required;
            this.txtBackupLocation.TextChanged += new System.EventHandler(this.txtBackupLocation_TextChanged);
            this.txtBackupLocation.Enter += new System.EventHandler(this.txtBackupLocation_Enter);
            this.txtBackupLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBackupLocation_KeyDown);
            this.txtBackupLocation.Leave += new System.EventHandler(this.txtBackupLocation_Leave);
            // 
            // txtBackupFile
            // 
            resources.ApplyResources(this.txtBackupFile, "txtBackupFile");
            this.txtBackupFile.Name = "txtBackupFile";
            this.txtBackupFile.ShowCueBanner = true;
            this.txtBackupFile.TextChanged += new System.EventHandler(this.txtBackupFile_TextChanged);
            this.txtBackupFile.Leave += new System.EventHandler(this.txtBackupFile_Leave);
            // 
            // BackupLocationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblHelpVideo);
            this.Controls.Add(this.chkLstProfiles);
            this.Controls.Add(this.lblProfiles);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.txtBackupLocation);
            this.Controls.Add(this.lblBackupLocation);
            this.Controls.Add(this.txtBackupInformation);
            this.Controls.Add(this.txtBackupFile);
            this.Name = "IntroductionUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
