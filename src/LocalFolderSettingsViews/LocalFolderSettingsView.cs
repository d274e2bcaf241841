/*
 * Builds a user control for choosing a local folder: a label, a path text box with directory
 * autocomplete and a browse button in one panel. The constructor creates a
 * LocalFolderSettingsControlLogic with the view itself, a folder browser adapter, a path validator
 * and a message box. The view forwards text box and button events, as well as its Initialize,
 * SetDefaults and Validate calls, to that logic. The logic can call back through the
 * ILocalFolderSettingsControl members. Errors are shown by an ErrorProvider next to the path box.
 */
namespace LocalFolderSettingsViews
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ConnectionProfileManager.LocalFolderSettings;
    using DSUtilities.Controls;
    using DSUtilities.IO;
    using FolderBrowserAdapters;
    using FtpTransferCore.ClientSettings;
    using Resources;

    internal sealed class LocalFolderSettingsView :
        UserControl, ILocalFolderSettingsControl
    {
        private bool isSource;
        private readonly LocalFolderSettingsControlLogic logic;
        private EventHandler<ChangeCancelButtonRequestedEventArgs> changeCancelButtonRequested;
        private readonly object eventLock = new object();
        private IContainer components;
        private Panel panel;
        private Label labelFolder;
        private PathTextBox folderPathTextBox;
        private Button buttonBrowse;
        private ErrorProvider errorProvider;

        internal LocalFolderSettingsView()
        {
            this.InitializeComponent();

            this.logic = new LocalFolderSettingsControlLogic(
                this,
                new FolderBrowserDialogAdapter(),
                new PathValidator(),
                new ConnectionProfileManager.EditConnectionProfile.MessageBox());
        }

        public bool IsSource
        {
            get => this.isSource;
            set
            {
                this.isSource = value;
                // The field is set first and the logic is told the new value on every assignment,
                // even when it is unchanged.
                this.logic.SetFormTitle(this.isSource);
            }
        }

        public string FolderPath
        {
            get => this.folderPathTextBox.Text;
            set => this.folderPathTextBox.Text = value;
        }

        /// <summary>
        /// Computed by the logic on each read, not cached here.
        /// </summary>
        public IClientSettings FolderSettings => this.logic.GetFolderSettings();

        public string FolderLabelText
        {
            get => this.labelFolder.Text;
            set => this.labelFolder.Text = value;
        }

        public string BrowseButtonText
        {
            get => this.buttonBrowse.Text;
            set => this.buttonBrowse.Text = value;
        }

        public void SetErrorProvider(string errorMessage)
        {
            this.errorProvider.SetError(this.folderPathTextBox, errorMessage);
            // Focus moves to the path box so the user lands on the field that failed.
            this.folderPathTextBox.Focus();
        }

        /// <summary>
        /// Clears every error this provider shows, whereas ClearErrorIfExist clears one control
        /// only.
        /// </summary>
        public void ClearErrorProvider() => this.errorProvider.Clear();

        public void Initialize(IClientSettings localFolderSettings)
        {
            this.logic.Initialize(localFolderSettings);
        }

        public void SetDefaults()
        {
            this.logic.SetDefaults();
        }

        public bool Validate()
        {
            return this.logic.ValidateFolderPath();
        }

        public void FocusFolderPath()
        {
            this.folderPathTextBox.Focus();
        }

        private void OnButtonBrowseClicked(object sender, EventArgs e)
        {
            this.logic.BrowseClick();
        }

        private void ClearErrorIfExist(Control source)
        {
            this.errorProvider.SetError(source, string.Empty);
        }

        private void OnFolderPathLeave(object sender, EventArgs e)
        {
            this.logic.FolderPathLeave();
        }

        private void OnFolderPathTextChanged(object sender, EventArgs e)
        {
            // Any edit removes the path box error at once. It shows again only if SetErrorProvider
            // is called.
            this.ClearErrorIfExist(sender as Control);
        }

        private void OnFolderPathEnter(object sender, EventArgs e)
        {
            this.logic.FolderPathEnter();
        }

        private void OnFolderPathKeyDown(object sender, KeyEventArgs e)
        {
            this.logic.FolderPathKeyDown(e);
        }

        /// <summary>
        /// Custom accessors take eventLock, so changes to the handler list and the raise in
        /// RaiseCancelButtonChanged do not interleave.
        /// </summary>
        public event EventHandler<ChangeCancelButtonRequestedEventArgs>
            ChangeCancelButtonRequested
        {
            add
            {
                lock (this.eventLock)
                {
                    this.changeCancelButtonRequested += value;
                }
            }

            remove
            {
                lock (this.eventLock)
                {
                    this.changeCancelButtonRequested -= value;
                }
            }
        }

        public void RaiseCancelButtonChanged(ChangeCancelButtonRequestedEventArgs e)
        {
            // Handlers run while the lock is held, so subscribing or unsubscribing from another
            // thread waits until the raise returns.
            lock (this.eventLock)
            {
                if (this.changeCancelButtonRequested != null)
                {
                    this.changeCancelButtonRequested(this, e);
                }
            }
        }

        /// <summary>
        /// Does nothing when the control is not hosted on a form.
        /// </summary>
        public void CloseParentForm()
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The ErrorProvider is created with components as its container, so disposing
            // components also disposes it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and the ErrorProvider's initialization are suspended while the controls are
        /// built, then resumed at the end. In the 400-pixel-wide control, the 310-pixel text box at
        /// x 0 and the 85-pixel button at x 315 fill the row. The anchors stretch the label and
        /// text box and keep the button at the right edge when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(LocalFolderSettingsView));
            this.panel = new Panel();
            this.labelFolder = new Label();
            this.folderPathTextBox = new PathTextBox();
            this.buttonBrowse = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.panel.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();

            this.panel.Controls.Add(this.labelFolder);
            this.panel.Controls.Add(this.folderPathTextBox);
            this.panel.Controls.Add(this.buttonBrowse);
            resources.ApplyResources(this.panel, StringPool.ReadString(4430));
            this.panel.Name = StringPool.ReadString(4430);

            resources.ApplyResources(this.labelFolder, StringPool.ReadString(16570));
            this.labelFolder.Name = StringPool.ReadString(16570);

            this.folderPathTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.folderPathTextBox.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
            resources.ApplyResources(this.folderPathTextBox, StringPool.ReadString(16589));
            this.folderPathTextBox.Name = StringPool.ReadString(16589);
            this.folderPathTextBox.ValidationType = ValidationType.Folder;
            this.folderPathTextBox.TextChanged += this.OnFolderPathTextChanged;
            this.folderPathTextBox.Enter += this.OnFolderPathEnter;
            this.folderPathTextBox.KeyDown += this.OnFolderPathKeyDown;
            this.folderPathTextBox.Leave += this.OnFolderPathLeave;

            resources.ApplyResources(this.buttonBrowse, StringPool.ReadString(15193));
            this.buttonBrowse.Name = StringPool.ReadString(15193);
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += this.OnButtonBrowseClicked;

            this.errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider.ContainerControl = this;

            resources.ApplyResources(this, StringPool.ReadString(4331));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            // The hidden resource names leave ApplyResources nothing, so the layout is set here.
            this.Size = new Size(400, 46);
            this.panel.SetBounds(0, 0, 400, 46);
            this.panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelFolder.SetBounds(0, 0, 400, 18);
            this.folderPathTextBox.SetBounds(0, 21, 310, 22);
            this.buttonBrowse.SetBounds(315, 20, 85, 24);
            this.labelFolder.Anchor = this.folderPathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Controls.Add(this.panel);
            this.Name = StringPool.ReadString(16608);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
        }
    }
}
