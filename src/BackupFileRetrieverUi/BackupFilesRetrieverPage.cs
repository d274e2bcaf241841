/*
 * Lets the user type or browse to a folder, scan it for backup files and pick one from a list on a
 * wizard page. The page holds no decisions of its own: each control event is forwarded to
 * BackupFilesRetrieverPageLogic. That logic calls back through the IBackupFilesRetrieverPage
 * members to fill the list, size columns, show banners, errors and message boxes, and raise the
 * page's events. Some of those callbacks marshal onto the UI thread, so the logic may call them
 * from a worker thread. Each list item keeps its location in subitem 1 and its full path in Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DSUtilities.Controls;
using DSUtilities.Controls.DSListView;
using DSUtilities.IO;
using DSUtilities.Net;
using DSUtilities.Templates.Wizard;
using FileSearcher.BackupFileSearch;
using ConnectionProfileManager.Properties;
using ConnectionProfileManager.ImportProfiles.BackupFileRetriever;
using DSUtilities;
using ConnectionProfileManager.ImportProfiles.ImportWizard;
using FolderBrowsing;
using Resources;

namespace BackupFileRetrieverUi
{
    // This page retrieve the backup file(s) location from user
    internal sealed class BackupFilesRetrieverPage : Page, IBackupFilesRetrieverPage
    {
        #region Fields

        /// <summary>
        /// Exposed through the PageNavigator override and set by both constructors right after the
        /// controls are built.
        /// </summary>
        private readonly IPageNavigator pageNavigator;
        /// <summary>
        /// Owns all page behaviour; it is given this page plus directory and file validators,
        /// directory and network helpers, a backup file searcher and a folder browser dialog.
        /// </summary>
        private readonly BackupFilesRetrieverPageLogic mPageLogic;

        private IContainer components;
        private LinkLabel linkLabelHowto;
        private Label label3;
        private Button btnBrowse;
        private Button btnScan;
        private PathTextBox mTxtBackupLocation;
        private Label label1;
        private Label label2;
        private ErrorProvider mErrorProvider;
        private DSUtilities.Controls.DSListView.DSListView mBackupItemsListView;
        private ColumnHeader columnBackupFile;

        #endregion

        #region Events

        /// <summary>
        /// These events fire only when the logic calls the matching Raise methods below, not
        /// directly from control events.
        /// </summary>
        public event EventHandler<EventArgs> BackupFileDoubleClicked;
        public event EventHandler<EventArgs> BackupLocationEnter;
        public event EventHandler<EventArgs> BackupLocationLeave;
        public event EventHandler<EventArgs> BackupLocationEscapeKeyDown;

        #endregion

        #region Constructors

        internal BackupFilesRetrieverPage(IPageNavigator pageNavigator, string productDataDir)
        {
            // Controls must exist before the logic receives this page. The Load handler wired here
            // fires later, after mPageLogic is assigned.
            InitializeComponent();
            this.pageNavigator = pageNavigator;

            mPageLogic = new BackupFilesRetrieverPageLogic(this, 
                                                        productDataDir, 
                                                        IOFactory.Instance.CreateDirectoryValidator(),
                                                        new DirectoryUtilities(),
                                                        new BackupFileSearcher(), 
                                                        IOFactory.Instance.CreateFileValidator(),                                                        
                                                        new NetworkUtilities(),
                                                        new FolderBrowserDialogWrapper());
        }

        /// <summary>
        /// Same setup as the internal constructor, except it takes the concrete
        /// ImportWizardPageNavigator and passes readOnlyFile to the logic as an extra final
        /// argument.
        /// </summary>
        public BackupFilesRetrieverPage(ImportWizardPageNavigator pageNavigator, string productDataDir, string readOnlyFile)
        {
            InitializeComponent();
            this.pageNavigator = pageNavigator;

            mPageLogic = new BackupFilesRetrieverPageLogic(this,                                                                   
                                                        productDataDir,
                                                        IOFactory.Instance.CreateDirectoryValidator(),
                                                        new DirectoryUtilities(),
                                                        new BackupFileSearcher(), 
                                                        IOFactory.Instance.CreateFileValidator(),                                                                                                               
                                                        new NetworkUtilities(),
                                                        new FolderBrowserDialogWrapper(),
                                                        readOnlyFile);
        }

        #endregion

        #region Properties

        // Returns the wizard page navigator
        public override IPageNavigator PageNavigator
        {
            get { return pageNavigator; }
        }

        // Gets/sets the backup location
        public string BackupDirectory
        {
            get { return mTxtBackupLocation.Text; }
            set { mTxtBackupLocation.Text = value; }
        }

        // Returns the total number of backup files present in the backup file list view
        public int BackupFilesCount
        {
            get { return mBackupItemsListView.Items.Count; }
        }

        // Returns the banner message's link
        public string BannerMessageLink
        {
            get { return mBackupItemsListView.BannerMessageWithLink.Link; }
        }

        // Gets a value indicting whether the location column is currently in the backup file list
        public bool IsLocationColumnAdded
        {
            // Column 0 is the designer-created backup file column, so any extra column counts as
            // the location column. AddColumnInBackupFilesListView adds it and RemoveLocationColumn
            // removes it at index 1.
            get { return mBackupItemsListView.Columns.Count > 1; }
        }

        // Returns the current width of the backup list view
        public int BackupFileListviewWidth
        {
            get { return mBackupItemsListView.Width; }
        }

        // Get/set the width of the backup file column
        public int BackupFilesColumnWidth
        {
            get { return mBackupItemsListView.Columns[0].Width; }

            set
            {
                // The closure captures value. Off the UI thread, BeginInvoke queues it and returns
                // without waiting, so a read right after may still return the old width.
                MethodInvoker inlineInvoker = delegate()
                {
                    mBackupItemsListView.Columns[0].Width = value;
                };

                if (this.InvokeRequired)
                    this.BeginInvoke(inlineInvoker);
                else
                    inlineInvoker();
            }
        }

        // Returns the number of selected backup files
        public int SelectedBackupFilesCount
        {
            get { return mBackupItemsListView.SelectedItems.Count; }
        }

        // Returns the full path to the selected backup file
        public string SelectedBackupFileFullName
        {
            // Throws when nothing is selected, so check SelectedBackupFilesCount first. The as
            // cast yields null if the Tag is not a string.
            get { return mBackupItemsListView.SelectedItems[0].Tag as string; }
        }

        #endregion

        #region Methods

        // Select the first backup file in the backup file list
        public void SelectFirstBackupFile()
        {
            // BeginInvoke re-enters this method on the UI thread, where InvokeRequired is false,
            // so the second pass does the selection; the caller does not wait. Items[0] requires a
            // non-empty list.
            if (this.InvokeRequired)
            {
                IAsyncResult res = this.BeginInvoke(new MethodInvoker(SelectFirstBackupFile));
                return;
            }

            mBackupItemsListView.Items[0].Selected = true;
        }

        // Shows a banner message with a link
        public void ShowBannerMessage(string text, string nodeName, Color messageTextColor)
        {
            // Replaces any previous banner on the list. A click on its link reaches the logic
            // through CustomListView_bannerLinkClicked.
            this.mBackupItemsListView.BannerMessageWithLink = new BannerMessageWithLink(text, 
                                                                     nodeName,
                                                                     LinkBehavior.HoverUnderline,
                                                                     messageTextColor);
        }

        // Focus the backupfile list view
        public void FocusBackupFilesListView()
        {
            // Moves focus forward to the next control after label3 in the tab order (not only tab
            // stops, no nesting, no wrap). The target therefore depends on the resource-defined
            // tab order, not on a direct reference to the list view.
            this.SelectNextControl(label3, true, false, false, false);
        }

        // Raises the page status changed event
        public new void RaisePageStatusChangedEvent(PageStatus newPageStatus)
        {
            // The new modifier hides the base method so the logic can raise status changes through
            // the public interface.
            base.RaisePageStatusChangedEvent(newPageStatus);
        }        

        // Adds a column to the backup file list view
        public void AddColumnInBackupFilesListView(string columnText, int columnWidth)
        {
            // Invoke blocks until the column exists on the UI thread, so an IsLocationColumnAdded
            // check right after this call already sees it.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                    {
                        AddColumnInBackupFilesListView(columnText, columnWidth);

                    }));
                return;
            }

            ColumnHeader column = new ColumnHeader();
            column.Text = columnText;
            column.Width = columnWidth;                        
                                  
            mBackupItemsListView.Columns.Add(column);
        }

        // Add a backup file in the backup file list view
        public void AddBackupFile(string backupFileName, 
                                                      string backupFileLocation,
                                                      string backupFileFullPath)
        {
            // Synchronous marshalling keeps items in the order the searcher reports them, even
            // from a worker thread.
            if (this.InvokeRequired)
            {
                MethodInvoker inlineInvoker = delegate()
                {
                    AddBackupFile(backupFileName, backupFileLocation, backupFileFullPath);
                };

                this.Invoke(inlineInvoker);
                return;
            }

            ListViewItem backupFileItem = new ListViewItem();
            backupFileItem.Text = backupFileName;            

            // Column 1 holds the location read by GetSelectedBackupFilePath. The Tag holds the
            // full path read by SelectedBackupFileFullName and GetBackupFileFullPath and matched
            // by SelectBackupFile.
            ListViewItem.ListViewSubItem backupFileLocationSubItem = backupFileItem.SubItems.Add(backupFileLocation);

            backupFileItem.Tag = backupFileFullPath;

            ListViewItem addedBackupFileItem = mBackupItemsListView.Items.Add(backupFileItem);                        
        }

        // Removes all backup files from the backup file list view
        public void RemoveAllBackupFiles()
        {
            // Does no thread marshalling, so call it on the UI thread.
            mBackupItemsListView.Items.Clear();
        }

        // Show error provider
        public void ShowErrorProviderForBackupFilesListview(string errorMessage)
        {
            // The error icon is attached to label3 rather than the list view. ClearErrorProvider
            // removes it along with any other error set on this provider.
            this.mErrorProvider.SetError(label3, errorMessage);            
        }

        // Focuses the backup folder textbox
        public void FocusBackupFolderLocation()
        {            
            mTxtBackupLocation.Focus();
        }

        /// <summary>
        /// Shows a modal box that blocks until the user closes it; with no marshalling it must run
        /// on the UI thread.
        /// </summary>
        public void ShowMessageBox(string message, 
                                                         string caption, 
                                                         MessageBoxButtons buttons, 
                                                         MessageBoxIcon icon)
        {
            DialogResult res = MessageBox.Show(message, caption, buttons, icon);
        }

        // Returns the location of the selected backup file
        public string GetSelectedBackupFilePath()
        {
            // Reads subitem 1, which every item from AddBackupFile has. Throws when nothing is
            // selected.
            return mBackupItemsListView.SelectedItems[0].SubItems[1].Text;
        }

        // Returns the full path of the selected backup file
        public string GetBackupFileFullPath()
        {
            return (string)mBackupItemsListView.SelectedItems[0].Tag;
        }

        // Clear the error provider
        public void ClearErrorProvider()
        {
            this.mErrorProvider.Clear();
        }

        // Validates the current page
        public override bool ValidatePage()
        {
            // The wizard calls this before leaving the page; the answer comes entirely from the
            // logic.
            return mPageLogic.ValidatePage();
        }

        #endregion

        #region EventHandling Methods

        // Handles the double click on backup file
        private void HandleBackupFileDblClick(object sender, EventArgs e)
        {
            mPageLogic.BackupFileDoubleClicked();
        }

        // Handles the event Scan button click
        private void HandleScanButtonClick(object sender, EventArgs e)
        {
            mPageLogic.SearchClicked();
        }

        // Handles the event when the Browse button is clicked
        private void btnBrowse_Click(object sender, EventArgs e)
        {            
            mPageLogic.ChangeFolderClicked();
        }

        // Raises the backup file double clicked event
        public void RaiseBackupFileDoubleClickedEvent()
        {
            // The null check matters because an event with no subscribers has a null delegate.
            if (BackupFileDoubleClicked != null)
                BackupFileDoubleClicked(this, EventArgs.Empty);
        }

        // Raises the backup location enter event
        public void RaiseBackupLocationEnterEvent()
        {
            if (BackupLocationEnter != null)
                BackupLocationEnter(this, EventArgs.Empty);
        }

        // Raises the backup location leave event
        public void RaiseBackupLocationLeaveEvent()
        {
            if (BackupLocationLeave != null)
                BackupLocationLeave(this, EventArgs.Empty);
        }

        // Raises the backup location escape key down event
        public void RaiseBackupLocationEscapeKeyDownEvent()
        {
            if (BackupLocationEscapeKeyDown != null)
                BackupLocationEscapeKeyDown(this, EventArgs.Empty);
        }

        // Handles the Enter event on backup file location textbox
        private void mTxtBackupLocation_Enter(object sender, EventArgs e)
        {            
            mPageLogic.BackupLocationEnter();
        }

        // Handles the Leave event on backup file location textbox
        private void mTxtBackupLocation_Leave(object sender, EventArgs e)
        {
            mPageLogic.BackupLocationLeave();
        }

        // Handles the page Load event
        private void BackupFilesRetrieverPage_Load(object sender, EventArgs e)
        {
            mPageLogic.Load();
        }
        
        // Handles the key down event
        private void mTxtBackupLocation_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the key code reaches the logic; modifiers and Handled are not passed. The logic
            // raises BackupLocationEscapeKeyDown itself when it decides to.
            mPageLogic.BackupLocationKeyDown(e.KeyCode);
        }

        // Handles the text change event
        private void mTxtBackupLocation_TextChanged(object sender, EventArgs e)
        {
            mPageLogic.BackupLocationTextChanged();
        }

        // Handles the selected index changed event of backup items list
        private void mBackupItemsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            mPageLogic.BackupFileSelectionChanged();
        }

        //  Handle the link click of banner message
        private void CustomListView_bannerLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mPageLogic.BannerMessageLinkClicked();
        }

        private void linkLabelHowto_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help topic is identified by the enum member's name as a string.
            ProductServices.Instance.ShowHelpGuide(ProductHelpGuide.Product_Tour_Import_Connection_Profiles_PXP_Mergy_page.ToString());
        }

        #endregion

        #region Overriden Methods

        // Called when the page is shown
        protected override void OnPageShown()
        {
            // Runs each time the wizard shows this page. This differs from the Load handler, which
            // starts the logic's Load step.
            mPageLogic.PageShown();
        }

        // Raised when the resources need to be disposed
        protected override void Dispose(bool disposing)
        {
            // components owns mErrorProvider, which was created with that container, so disposing
            // it also releases the provider.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Testing Methods

        // Removes the location column from the backup file list view
        public void RemoveLocationColumn()
        {
            // Assumes the location column exists at index 1 and throws otherwise;
            // IsLocationColumnAdded tells whether it is there.
            mBackupItemsListView.Columns.RemoveAt(1);
        }

        public void SelectBackupFile(string backupFilePath)
        {
            // Where matches by Tag equality against the full path. The break stops after the first
            // match, so at most one item is selected and scrolled into view. If nothing matches,
            // selection is left unchanged.
            foreach (ListViewItem item in mBackupItemsListView.Items.Cast<ListViewItem>().Where(x => x.Tag.Equals(backupFilePath)))
            {
                item.Selected = true;
                item.EnsureVisible();
                break;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the controls, applies localized layout from resources keyed by names read from
        /// StringPool, and wires each control event to the handlers above. The list is set to
        /// details view, owner-drawn, single-select with full-row selection. Its sortable columns
        /// are read from resources. The error provider's BeginInit and EndInit bracket its setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BackupFilesRetrieverPage));
            this.linkLabelHowto = new LinkLabel();
            this.label3 = new Label();
            this.btnBrowse = new Button();
            this.btnScan = new Button();
            this.mTxtBackupLocation = new PathTextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.mErrorProvider = new ErrorProvider(this.components);
            this.mBackupItemsListView = new DSUtilities.Controls.DSListView.DSListView();
            this.columnBackupFile = new ColumnHeader();
            ((ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // linkLabelHowto
            // 
            this.linkLabelHowto.ActiveLinkColor = SystemColors.HotTrack;
            resources.ApplyResources(this.linkLabelHowto, StringPool.ReadString(13860));
            this.linkLabelHowto.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkLabelHowto.LinkColor = SystemColors.HotTrack;
            this.linkLabelHowto.Name = StringPool.ReadString(13860);
            this.linkLabelHowto.TabStop = true;
            this.linkLabelHowto.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelHowto_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, StringPool.ReadString(15645));
            this.label3.Name = StringPool.ReadString(15645);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, StringPool.ReadString(13788));
            this.btnBrowse.Name = StringPool.ReadString(13788);
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, StringPool.ReadString(15668));
            this.btnScan.Name = StringPool.ReadString(15668);
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new EventHandler(this.HandleScanButtonClick);
            // 
            // mTxtBackupLocation
            // 
            resources.ApplyResources(this.mTxtBackupLocation, StringPool.ReadString(15687));
            this.mTxtBackupLocation.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.mTxtBackupLocation.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
            this.mTxtBackupLocation.Name = StringPool.ReadString(15687);
            this.mTxtBackupLocation.ShowCueBanner = true;
            this.mTxtBackupLocation.ToolTipPosition = ToolTipPosition.Bottom;
            this.mTxtBackupLocation.ValidationType = ValidationType.Folder;
            this.mTxtBackupLocation.TextChanged += new EventHandler(this.mTxtBackupLocation_TextChanged);
            this.mTxtBackupLocation.Enter += new EventHandler(this.mTxtBackupLocation_Enter);
            this.mTxtBackupLocation.KeyDown += new KeyEventHandler(this.mTxtBackupLocation_KeyDown);
            this.mTxtBackupLocation.Leave += new EventHandler(this.mTxtBackupLocation_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringPool.ReadString(13765));
            this.label1.Name = StringPool.ReadString(13765);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, StringPool.ReadString(15710));
            this.label2.Name = StringPool.ReadString(15710);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            this.mErrorProvider.ContainerControl = this;
            // 
            // mBackupItemsListView
            // 
            resources.ApplyResources(this.mBackupItemsListView, StringPool.ReadString(15733));
            this.mBackupItemsListView.BannerMessageColor = SystemColors.GrayText;
            this.mBackupItemsListView.BannerMessageFont = new Font(StringPool.ReadString(604), 10F);
            this.mBackupItemsListView.BannerMessageWithLink = null;
            this.mBackupItemsListView.BannerTextTopAlignment = BannerTextTopAlignment.Margin;
            this.mBackupItemsListView.BannerTextTopMargin = 20;
            this.mBackupItemsListView.Columns.AddRange(new ColumnHeader[] {
            this.columnBackupFile});
            this.mBackupItemsListView.ColumnSortType = ColumnsSortType.Custom;
            this.mBackupItemsListView.FullRowSelect = true;
            this.mBackupItemsListView.HideSelection = false;
            this.mBackupItemsListView.MultiSelect = false;
            this.mBackupItemsListView.Name = StringPool.ReadString(15733);
            this.mBackupItemsListView.OwnerDraw = true;
            this.mBackupItemsListView.ShowItemToolTips = true;
            this.mBackupItemsListView.SortableColumns = ((List<int>)(resources.GetObject(StringPool.ReadString(15762))));
            this.mBackupItemsListView.UseCompatibleStateImageBehavior = false;
            this.mBackupItemsListView.View = View.Details;
            this.mBackupItemsListView.BannerMessageLinkClicked += new EventHandler<LinkLabelLinkClickedEventArgs>(this.CustomListView_bannerLinkClicked);
            this.mBackupItemsListView.SelectedIndexChanged += new EventHandler(this.mBackupItemsListView_SelectedIndexChanged);
            this.mBackupItemsListView.DoubleClick += new EventHandler(this.HandleBackupFileDblClick);
            // 
            // columnBackupFile
            // 
            resources.ApplyResources(this.columnBackupFile, StringPool.ReadString(15823));
            // 
            // BackupFilesRetrieverPage
            // 
            resources.ApplyResources(this, StringPool.ReadString(4331));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.mBackupItemsListView);
            this.Controls.Add(this.linkLabelHowto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.mTxtBackupLocation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = StringPool.ReadString(15852);
            this.Load += new EventHandler(this.BackupFilesRetrieverPage_Load);
            ((ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
