namespace ProfileImportWizard
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ConnectionProfileManager;
    using ConnectionProfileManager.ImportProfiles.ProfileRetriever;
    using DSUtilities.Controls;
    using DSUtilities.Controls.DSListView;
    using DSUtilities.Templates.Wizard;
    using TransferProfiles;

    /// <summary>
    /// Provides view logic of the Profiles Retriever Page.
    /// </summary>
    internal sealed class ProfileRetrieverWizardPage : Page, IProfilesRetrieverPage
    {
        #region Fields

        /// <summary>
        /// The page navigator.
        /// </summary>
        private readonly IPageNavigator pageNavigator;

        /// <summary>
        /// Instance of the profile retriever page logic.
        /// </summary>
        private readonly ProfilesRetrieverPageLogic profilesRetrieverPageLogic;

        /// <summary>
        /// Variable needed by the Windows Forms designer.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The remove Added Profiles checkbox field.
        /// </summary>
        private CheckBox removeAddedProfilesCheckbox;

        /// <summary>
        /// The profiles label field.
        /// </summary>
        private Label profilesLabel;

        /// <summary>
        /// The info tip field.
        /// </summary>
        private InfoTip profilesInfoTip;

        /// <summary>
        /// The Profiles Listview field.
        /// </summary>
        private DSListView profilesListView;

        /// <summary>
        /// The host column header field.
        /// </summary>
        private ColumnHeader hostColumnHeader;

        /// <summary>
        /// The last modified column header field.
        /// </summary>
        private ColumnHeader lastModifiedColumnHeader;

        /// <summary>
        /// The name column header field.
        /// </summary>
        private ColumnHeader nameColumnHeader;

        /// <summary>
        /// The Error provider field.
        /// </summary>
        private ErrorProvider errorProvider;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileRetrieverWizardPage"/>
        /// class.
        /// </summary>
        /// <param name="pageNavigator">
        /// The page navigator.
        /// </param>
        public ProfileRetrieverWizardPage(IPageNavigator pageNavigator)
        {
            // The controls are created first, so they already exist when the page logic receives
            // this page as its view.
            this.InitializeComponent();
            this.pageNavigator = pageNavigator;

            // Progress reporting and cancellation are switched on before the worker is handed to
            // the page logic.
            var worker = new ConnectionProfileManager.BackgroundImport.ProfileImportWorker
                             {
                                 WorkerReportsProgress = true,
                                 WorkerSupportsCancellation = true
                             };

            // The page only renders and forwards events. Decisions are made by the logic, which
            // gets the view, the worker, the backup reader and the ProfileManager singleton.
            this.profilesRetrieverPageLogic = new ProfilesRetrieverPageLogic(
                this, worker, new ProfilesRetriever(), ProfileManager.Instance);
        }

        #endregion

        #region IProfilesRetrieverPage Members

        #region Properties

        /// <summary>
        /// Gets the page Navigator instance.
        /// </summary>
        public override IPageNavigator PageNavigator
        {
            get
            {
                return this.pageNavigator;
            }
        }

        /// <summary>
        /// Gets the checked profiles count.
        /// </summary>
        public int CheckedProfilesCount
        {
            get
            {
                // This counts checked items, not selected ones. The list view allows a single
                // selection but any number of checks.
                return this.profilesListView.CheckedItems.Count;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether remove Added Profiles
        /// checkbox is enabled.
        /// </summary>
        public bool IsRemoveAddedProfilesCheckboxEnabled
        {
            get
            {
                return this.removeAddedProfilesCheckbox.Enabled;
            }

            set
            {
                this.removeAddedProfilesCheckbox.Enabled = value;
            }
        }

        /// <summary>
        /// Gets the Profiles Count in the list view.
        /// </summary>
        public int ProfilesCount
        {
            get
            {
                return this.profilesListView.Items.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether remove Added Profiles checkbox is
        /// checked.
        /// </summary>
        public bool IsRemoveAddedProfilesCheckboxChecked
        {
            get
            {
                return this.removeAddedProfilesCheckbox.Checked;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The AddProfile method.
        /// </summary>
        /// <param name="name">The name of the profile.</param>
        /// <param name="lastModified">The last modified date.</param>
        /// <param name="profile">The profile.</param>
        public void AddProfile(string name, string lastModified, ITransferProfile profile)
        {
            var lviProfile = new ListViewItem();
            lviProfile.SubItems.Add(name);
            lviProfile.SubItems.Add(lastModified);
            // The profile is kept in Tag, and GetCheckedProfiles reads it back from there. Every
            // item added to the list must therefore carry an ITransferProfile in Tag.
            lviProfile.Tag = profile;
            this.profilesListView.Items.Add(lviProfile);
        }

        /// <summary>
        /// The CheckAllProfiles method.
        /// </summary>
        public void CheckAllProfiles()
        {
            // Each item whose checked state changes raises ItemChecked, so OnProfileChecked runs
            // once per changed item rather than once overall.
            foreach (ListViewItem item in this.profilesListView.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// The SelectFirstProfile method.
        /// </summary>
        public void SelectFirstProfile()
        {
            // The list must hold at least one item. On an empty list the indexer throws
            // ArgumentOutOfRangeException.
            this.profilesListView.Items[0].Selected = true;
        }

        /// <summary>
        /// The ClearErrorProvider method.
        /// </summary>
        public void ClearErrorProvider()
        {
            this.errorProvider.Clear();
        }

        /// <summary>
        /// The RaisePageStatusChangedEvent method.
        /// </summary>
        /// <param name="pageStatus">The page status.</param>
        public void RaisePageStatusChangedEvent(PageStatus pageStatus)
        {
            // This makes the protected base method reachable through IProfilesRetrieverPage, so
            // the page logic can report page status.
            base.RaisePageStatusChangedEvent(pageStatus);
        }

        /// <summary>
        /// The ShowBannerMessage method.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowBannerMessage(string message)
        {
            this.profilesListView.BannerMessageWithLink = new BannerMessageWithLink(
                message, string.Empty, LinkBehavior.HoverUnderline);
        }

        /// <summary>
        /// The ShowBannerMessage method.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="linkText">The link text.</param>
        /// <param name="color">The color.</param>
        public void ShowBannerMessage(string message, string linkText, Color color)
        {
            this.profilesListView.BannerMessageWithLink = new BannerMessageWithLink(
                message, linkText, LinkBehavior.HoverUnderline, color);
        }

        /// <summary>
        /// The ShowBannerMessage method.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="color">The color.</param>
        public void ShowBannerMessage(string message, Color color)
        {
            this.profilesListView.BannerMessageWithLink = new BannerMessageWithLink(
                message, string.Empty, LinkBehavior.HoverUnderline, color);
        }

        /// <summary>
        /// The ClearAllProfiles method.
        /// </summary>
        public void ClearAllProfiles()
        {
            this.profilesListView.Items.Clear();
        }

        /// <summary>
        /// The SetErrorProviderToProfilesListView method.
        /// </summary>
        /// <param name="message">The message.</param>
        public void SetErrorProviderToProfilesListView(string message)
        {
            // The error icon is attached to profilesLabel, not to the list view itself.
            this.errorProvider.SetError(this.profilesLabel, message);
        }

        /// <summary>
        /// The GetCheckedProfiles method.
        /// </summary>
        /// <returns>Returns the list of profiles.</returns>
        public List<ITransferProfile> GetCheckedProfiles()
        {
            // Profiles come back in CheckedItems order. An item whose Tag is null yields a null
            // entry, and a Tag of another type makes Cast throw.
            return
                this.profilesListView.CheckedItems.Cast<ListViewItem>().Select(
                    item => item.Tag).Cast<ITransferProfile>().ToList();
        }

        #endregion

        #endregion

        #region Public Overridden Methods

        /// <summary>
        /// The OnPageShown method.
        /// </summary>
        protected override void OnPageShown()
        {
            // Loading the backup and filling the list are left to the page logic when the page is
            // shown.
            this.profilesRetrieverPageLogic.OnPageShown();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The ValidatePage method.
        /// </summary>
        /// <returns>Returns a value indicating whether page is valid.</returns>
        public override bool ValidatePage()
        {
            return this.profilesRetrieverPageLogic.ValidatePage();
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// The ProfilesListViewItemChecked method.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void ProfilesListViewItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // This fires for every check change, including those made by CheckAllProfiles, the
            // header checkbox and the user.
            this.profilesRetrieverPageLogic.OnProfileChecked();
        }

        #region Overridden Methods

        /// <summary>
        /// The dispose method.
        /// </summary>
        /// <param name="isDisposing">The is disposing flag.</param>
        protected override void Dispose(bool isDisposing)
        {
            // Managed components are released only on an explicit Dispose. errorProvider was
            // created with components, so it is disposed along with them.
            if (isDisposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(isDisposing);
        }

        #endregion

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(ProfileRetrieverWizardPage));
            this.removeAddedProfilesCheckbox = new CheckBox();
            this.profilesLabel = new Label();
            this.profilesInfoTip = new InfoTip();
            this.profilesListView = new DSListView();
            this.nameColumnHeader = new ColumnHeader();
            this.lastModifiedColumnHeader = new ColumnHeader();
            this.hostColumnHeader = new ColumnHeader();
            this.errorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.profilesInfoTip)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // removeAddedProfilesCheckbox
            // 
            resources.ApplyResources(this.removeAddedProfilesCheckbox, "removeAddedProfilesCheckbox");
            this.removeAddedProfilesCheckbox.Name = "removeAddedProfilesCheckbox";
            this.removeAddedProfilesCheckbox.UseVisualStyleBackColor = true;
            // 
            // profilesLabel
            // 
            resources.ApplyResources(this.profilesLabel, "profilesLabel");
            this.profilesLabel.Name = "profilesLabel";
            // 
            // profilesInfoTip
            // 
            resources.ApplyResources(this.profilesInfoTip, "profilesInfoTip");
            this.profilesInfoTip.Name = "profilesInfoTip";
            this.profilesInfoTip.TabStop = false;
            // 
            // profilesListView
            // 
            resources.ApplyResources(this.profilesListView, "profilesListView");
            this.profilesListView.BannerMessageColor = SystemColors.GrayText;
            this.profilesListView.BannerMessageFont = new Font("Segoe UI", 10F);
            this.profilesListView.BannerMessageWithLink = null;
            this.profilesListView.BannerTextTopAlignment = BannerTextTopAlignment.Center;
            this.profilesListView.BannerTextTopMargin = 20;
            this.profilesListView.CheckBoxes = true;
            this.profilesListView.Columns.AddRange(new[] { this.nameColumnHeader, this.lastModifiedColumnHeader, this.hostColumnHeader });
            this.profilesListView.ColumnSortType = ColumnsSortType.Auto;
            this.profilesListView.FullRowSelect = true;
            this.profilesListView.HeaderCheckBox = true;
            this.profilesListView.HideSelection = false;
            this.profilesListView.MultiSelect = false;
            this.profilesListView.Name = "profilesListView";
            this.profilesListView.OwnerDraw = true;
            this.profilesListView.ShowItemToolTips = true;
            this.profilesListView.SortableColumns = (List<int>)resources.GetObject("profilesListView.SortableColumns");
            this.profilesListView.Sorting = SortOrder.Ascending;
            this.profilesListView.UseCompatibleStateImageBehavior = false;
            this.profilesListView.View = View.Details;
            this.profilesListView.ItemChecked += this.ProfilesListViewItemChecked;
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // lastModifiedColumnHeader
            // 
            resources.ApplyResources(this.lastModifiedColumnHeader, "lastModifiedColumnHeader");
            // 
            // hostColumnHeader
            // 
            resources.ApplyResources(this.hostColumnHeader, "hostColumnHeader");
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // ProfileRetrieverWizardPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.profilesInfoTip);
            this.Controls.Add(this.removeAddedProfilesCheckbox);
            this.Controls.Add(this.profilesLabel);
            this.Controls.Add(this.profilesListView);
            this.Name = "IS4fJ1fI93dDK2BgRH";
            ((ISupportInitialize)(this.profilesInfoTip)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
