using System;
using System.Windows.Forms;
using DSUtilities.Controls;
using DSUtilities.IO;
using DSUtilities.Templates;
using ConnectionProfileManager.FtpConnection;
using ConnectionProfileManager.LocalFolderSettings;
using DSUtilities;
using FtpTransferCore;
using TransferProfiles;
using LocalFolderSettingsViews;

namespace ConnectionProfileManager.EditConnectionProfile
{
    /// <summary>
    /// Form for editing transfer profiles.
    /// </summary>
    public sealed class EditTransferProfileForm : ThemedFormTemplate, IEditConnectionProfileForm
    {
        #region Event Lock

        /// <summary>
        ///     An object that serves as an event-lock.
        /// </summary>
        private readonly object m_event_lock = new object();

        #endregion

        #region Events

        /// <summary>
        /// An event that should be raised when to notify profile settings are validated.
        /// </summary>
        public event EventHandler<ConnectionProfileSettingsValidatedEventArgs> ConnectionProfileSettingsValidated
        {
            add
            {
                // Only one thread may handle this event at a time
                lock (m_event_lock)
                {
                    m_connection_profile_setting_validated += value;
                }
            }
            remove
            {
                // Only one thread may handle this event at a time
                lock (m_event_lock)
                {
                    m_connection_profile_setting_validated -= value;
                }
            }
        }

        #endregion

        #region Disposer

        /// <summary>
        /// Clean up memory.
        /// </summary>
        /// <param name="disposing">flag if calling from Disposer</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Initializer

        /// <summary>
        /// Initialize the components to be used with this form.
        /// </summary>
        private void InitializeComponent()
        {
            m_source_ftp_connection_settings_control = new ConnectionProfileManager.FtpConnection.FtpConnectionSettingsControl();
            m_destination_ftp_connection_settings_control = new ConnectionProfileManager.FtpConnection.FtpConnectionSettingsControl();
            m_destination_local_folder_settings_control = new LocalFolderSettingsViews.LocalFolderSettingsView();
            m_source_local_folder_settings_control = new LocalFolderSettingsViews.LocalFolderSettingsView();
            components = new System.ComponentModel.Container();
            ProfileDetailsLabel = new System.Windows.Forms.Label();
            ProfileDetailsLabelUnderline = new DSUtilities.Controls.GroupLine();
            ProfileNameLabel = new System.Windows.Forms.Label();
            ProfileNameTextBox = new DSUtilities.Controls.BalloonToolTipTextBox();
            ConnectionTypeContainersGroupLine = new DSUtilities.Controls.GroupLine();
            SettingsOkButton = new System.Windows.Forms.Button();
            SettingsCancelButton = new System.Windows.Forms.Button();
            SourceTypeContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            m_source_local_folder_context_menu_item = new System.Windows.Forms.ToolStripMenuItem();
            m_source_ftp_context_menu_item = new System.Windows.Forms.ToolStripMenuItem();
            DestinationTypeContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            DestinationLocalFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            destinationFtpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_error_provider = new System.Windows.Forms.ErrorProvider(components);
            SourceConnectionTypeComboBox = new ImageComboBox();
            DestinationConnectionTypeComboBox = new ImageComboBox();
            pnlCommandArea.SuspendLayout();
            pnlControlArea.SuspendLayout();
            SourceTypeContextMenu.SuspendLayout();
            DestinationTypeContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_error_provider)).BeginInit();
            SuspendLayout();
            // 
            // lblHeading
            // 
            lblHeading.Size = new System.Drawing.Size(517, 20);
            lblHeading.Text = "Edit Connection Profile";
            //
            // pnlCommandArea
            //
            pnlCommandArea.Controls.Add(SettingsCancelButton);
            pnlCommandArea.Controls.Add(SettingsOkButton);
            pnlCommandArea.Location = new System.Drawing.Point(0, 389);
            pnlCommandArea.Size = new System.Drawing.Size(702, 45);
            //
            // pnlControlArea
            //
            pnlControlArea.Controls.Add(ProfileDetailsLabel);
            pnlControlArea.Controls.Add(ProfileDetailsLabelUnderline);
            pnlControlArea.Controls.Add(ProfileNameLabel);
            pnlControlArea.Controls.Add(ProfileNameTextBox);
            pnlControlArea.Controls.Add(ConnectionTypeContainersGroupLine);
            pnlControlArea.Controls.Add(SourceConnectionTypeComboBox);
            pnlControlArea.Controls.Add(DestinationConnectionTypeComboBox);
            pnlControlArea.Controls.Add(m_source_ftp_connection_settings_control);
            pnlControlArea.Controls.Add(m_destination_ftp_connection_settings_control);
            pnlControlArea.Controls.Add(m_source_local_folder_settings_control);
            pnlControlArea.Controls.Add(m_destination_local_folder_settings_control);
            pnlControlArea.Size = new System.Drawing.Size(702, 389);
            pnlControlArea.Controls.SetChildIndex(m_destination_local_folder_settings_control, 0);
            pnlControlArea.Controls.SetChildIndex(m_source_local_folder_settings_control, 0);
            pnlControlArea.Controls.SetChildIndex(m_destination_ftp_connection_settings_control, 0);
            pnlControlArea.Controls.SetChildIndex(m_source_ftp_connection_settings_control, 0);
            pnlControlArea.Controls.SetChildIndex(DestinationConnectionTypeComboBox, 0);
            pnlControlArea.Controls.SetChildIndex(SourceConnectionTypeComboBox, 0);
            pnlControlArea.Controls.SetChildIndex(ConnectionTypeContainersGroupLine, 0);
            pnlControlArea.Controls.SetChildIndex(ProfileNameTextBox, 0);
            pnlControlArea.Controls.SetChildIndex(ProfileNameLabel, 0);
            pnlControlArea.Controls.SetChildIndex(ProfileDetailsLabelUnderline, 0);
            pnlControlArea.Controls.SetChildIndex(ProfileDetailsLabel, 0);
            pnlControlArea.Controls.SetChildIndex(lblHeading, 0);
            // 
            // m_source_ftp_connection_settings_control
            // 
            m_source_ftp_connection_settings_control.BackColor = System.Drawing.Color.Transparent;
            m_source_ftp_connection_settings_control.BrowseButtonText = "&Browse for a folder to download to";
            m_source_ftp_connection_settings_control.FtpAddress = "";
            m_source_ftp_connection_settings_control.FtpAddressLabelText = "FTP &Address";
            m_source_ftp_connection_settings_control.FtpProtocolSelectedIndex = 0;
            m_source_ftp_connection_settings_control.IsAnonymous = false;
            m_source_ftp_connection_settings_control.IsExplicitOptionChecked = true;
            m_source_ftp_connection_settings_control.IsExplicitOptionVisible = false;
            m_source_ftp_connection_settings_control.IsImplicitOptionChecked = false;
            m_source_ftp_connection_settings_control.IsImplicitOptionVisible = false;
            m_source_ftp_connection_settings_control.IsPassiveMode = true;
            m_source_ftp_connection_settings_control.IsPasswordFieldEnabled = true;
            m_source_ftp_connection_settings_control.IsSource = true;
            m_source_ftp_connection_settings_control.IsUserNameFieldEnabled = true;
            m_source_ftp_connection_settings_control.Location = new System.Drawing.Point(30, 155);
            m_source_ftp_connection_settings_control.Name = "m_source_ftp_connection_settings_control";
            m_source_ftp_connection_settings_control.Password = "";
            m_source_ftp_connection_settings_control.PasswordLabelText = "&Password";
            m_source_ftp_connection_settings_control.Port = "21";
            m_source_ftp_connection_settings_control.PortLabelText = "Por&t";
            m_source_ftp_connection_settings_control.RemoteFolderPath = "";
            m_source_ftp_connection_settings_control.Size = new System.Drawing.Size(327, 230);
            m_source_ftp_connection_settings_control.TabIndex = 6;
            m_source_ftp_connection_settings_control.TestFtpConnectionButtonText = "&Test FTP Connection";
            m_source_ftp_connection_settings_control.TransferProtocol = FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Ftp;
            m_source_ftp_connection_settings_control.UsePassiveModeCheckboxText = "Use &passive mode";
            m_source_ftp_connection_settings_control.UserName = "";
            m_source_ftp_connection_settings_control.UserNameLabelText = "&User Name";
            m_source_ftp_connection_settings_control.UseSystemPasswordFormat = false;
            m_source_ftp_connection_settings_control.ClearErrorProvidersRequested += HandleClearErrorProvidersRequested;
            m_source_ftp_connection_settings_control.SettingsChanged += HandleSettingsChanged;
            // 
            // m_destination_ftp_connection_settings_control
            // 
            m_destination_ftp_connection_settings_control.BackColor = System.Drawing.Color.Transparent;
            m_destination_ftp_connection_settings_control.BrowseButtonText = "&Browse for a folder to upload from";
            m_destination_ftp_connection_settings_control.FtpAddress = "";
            m_destination_ftp_connection_settings_control.FtpAddressLabelText = "F&TP Address";
            m_destination_ftp_connection_settings_control.FtpProtocolSelectedIndex = 0;
            m_destination_ftp_connection_settings_control.IsAnonymous = false;
            m_destination_ftp_connection_settings_control.IsExplicitOptionChecked = true;
            m_destination_ftp_connection_settings_control.IsExplicitOptionVisible = false;
            m_destination_ftp_connection_settings_control.IsImplicitOptionChecked = false;
            m_destination_ftp_connection_settings_control.IsImplicitOptionVisible = false;
            m_destination_ftp_connection_settings_control.IsPassiveMode = true;
            m_destination_ftp_connection_settings_control.IsPasswordFieldEnabled = true;
            m_destination_ftp_connection_settings_control.IsSource = false;
            m_destination_ftp_connection_settings_control.IsUserNameFieldEnabled = true;
            m_destination_ftp_connection_settings_control.Location = new System.Drawing.Point(373, 155);
            m_destination_ftp_connection_settings_control.Name = "m_destination_ftp_connection_settings_control";
            m_destination_ftp_connection_settings_control.Password = "";
            m_destination_ftp_connection_settings_control.PasswordLabelText = "Pas&sword";
            m_destination_ftp_connection_settings_control.Port = "21";
            m_destination_ftp_connection_settings_control.PortLabelText = "Port";
            m_destination_ftp_connection_settings_control.RemoteFolderPath = "";
            m_destination_ftp_connection_settings_control.Size = new System.Drawing.Size(328, 230);
            m_destination_ftp_connection_settings_control.TabIndex = 9;
            m_destination_ftp_connection_settings_control.TestFtpConnectionButtonText = "Test FTP Connect&ion";
            m_destination_ftp_connection_settings_control.TransferProtocol = FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Ftp;
            m_destination_ftp_connection_settings_control.UsePassiveModeCheckboxText = "Use pass&ive mode";
            m_destination_ftp_connection_settings_control.UserName = "";
            m_destination_ftp_connection_settings_control.UserNameLabelText = "User N&ame";
            m_destination_ftp_connection_settings_control.UseSystemPasswordFormat = false;
            m_destination_ftp_connection_settings_control.ClearErrorProvidersRequested += HandleClearErrorProvidersRequested;
            m_destination_ftp_connection_settings_control.SettingsChanged += HandleSettingsChanged;
            // 
            // m_destination_local_folder_settings_control
            // 
            m_destination_local_folder_settings_control.BackColor = System.Drawing.Color.Transparent;
            m_destination_local_folder_settings_control.BrowseButtonText = "&Browse for a folder to upload from";
            m_destination_local_folder_settings_control.FolderLabelText = "Destination &Folder Path";
            m_destination_local_folder_settings_control.FolderPath = "";
            m_destination_local_folder_settings_control.IsSource = false;
            m_destination_local_folder_settings_control.Location = new System.Drawing.Point(373, 154);
            m_destination_local_folder_settings_control.Name = "m_destination_local_folder_settings_control";
            m_destination_local_folder_settings_control.Size = new System.Drawing.Size(328, 230);
            m_destination_local_folder_settings_control.TabIndex = 9;
            m_destination_local_folder_settings_control.ChangeCancelButtonRequested += HandleChangeCancelButtonRequested;
            // 
            // m_source_local_folder_settings_control
            // 
            m_source_local_folder_settings_control.BackColor = System.Drawing.Color.Transparent;
            m_source_local_folder_settings_control.BrowseButtonText = "&Browse for a folder to download to";
            m_source_local_folder_settings_control.FolderLabelText = "Source &Folder Path";
            m_source_local_folder_settings_control.FolderPath = "";
            m_source_local_folder_settings_control.IsSource = true;
            m_source_local_folder_settings_control.Location = new System.Drawing.Point(30, 154);
            m_source_local_folder_settings_control.Name = "m_source_local_folder_settings_control";
            m_source_local_folder_settings_control.Size = new System.Drawing.Size(327, 230);
            m_source_local_folder_settings_control.TabIndex = 6;
            m_source_local_folder_settings_control.ChangeCancelButtonRequested += HandleChangeCancelButtonRequested;
            // 
            // ProfileDetailsLabel
            // 
            ProfileDetailsLabel.AutoSize = true;
            ProfileDetailsLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ProfileDetailsLabel.Location = new System.Drawing.Point(12, 85);
            ProfileDetailsLabel.Name = "m_profile_details_label";
            ProfileDetailsLabel.Size = new System.Drawing.Size(194, 15);
            ProfileDetailsLabel.TabIndex = 3;
            ProfileDetailsLabel.Text = "Choose Destination and Source";
            // 
            // ProfileDetailsLabelUnderline
            // 
            ProfileDetailsLabelUnderline.CustomXmlPath = null;
            ProfileDetailsLabelUnderline.LineColor = System.Drawing.SystemColors.ControlDark;
            ProfileDetailsLabelUnderline.Location = new System.Drawing.Point(184, 93);
            ProfileDetailsLabelUnderline.Name = "m_connection_profile_details_label_line";
            ProfileDetailsLabelUnderline.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            ProfileDetailsLabelUnderline.Size = new System.Drawing.Size(507, 2);
            ProfileDetailsLabelUnderline.TabIndex = 4;
            // 
            // ProfileNameLabel
            // 
            ProfileNameLabel.AutoSize = true;
            ProfileNameLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ProfileNameLabel.Location = new System.Drawing.Point(12, 50);
            ProfileNameLabel.Name = "m_profile_name_label";
            ProfileNameLabel.Size = new System.Drawing.Size(80, 15);
            ProfileNameLabel.TabIndex = 1;
            ProfileNameLabel.Text = "Profile Name";
            // 
            // ProfileNameTextBox
            // 
            ProfileNameTextBox.CueText = null;
            ProfileNameTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            ProfileNameTextBox.Location = new System.Drawing.Point(109, 47);
            ProfileNameTextBox.MaxLength = 157;
            ProfileNameTextBox.Name = "m_profile_name_textbox";
            ProfileNameTextBox.Size = new System.Drawing.Size(501, 21);
            ProfileNameTextBox.TabIndex = 2;
            ProfileNameTextBox.TextChanged += HandleProfileNameTextBoxTextChanged;
            ProfileNameTextBox.Leave += HandleProfileNameTextBoxLeave;
            // 
            // ConnectionTypeContainersGroupLine
            // 
            ConnectionTypeContainersGroupLine.CustomXmlPath = null;
            ConnectionTypeContainersGroupLine.LineColor = System.Drawing.SystemColors.ControlDark;
            ConnectionTypeContainersGroupLine.Location = new System.Drawing.Point(359, 107);
            ConnectionTypeContainersGroupLine.Name = "m_connection_type_containers_group_line";
            ConnectionTypeContainersGroupLine.Orientation = System.Windows.Forms.Orientation.Vertical;
            ConnectionTypeContainersGroupLine.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            ConnectionTypeContainersGroupLine.Size = new System.Drawing.Size(2, 271);
            ConnectionTypeContainersGroupLine.TabIndex = 7;
            //
            // SettingsOkButton
            // 
            SettingsOkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            SettingsOkButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SettingsOkButton.Location = new System.Drawing.Point(535, 11);
            SettingsOkButton.Name = "m_ok_button";
            SettingsOkButton.Size = new System.Drawing.Size(75, 23);
            SettingsOkButton.TabIndex = 0;
            SettingsOkButton.Text = "Save";
            SettingsOkButton.UseVisualStyleBackColor = true;
            SettingsOkButton.Click += HandleSettingsOkButtonClicked;
            //
            // SettingsCancelButton
            // 
            SettingsCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            SettingsCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            SettingsCancelButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SettingsCancelButton.Location = new System.Drawing.Point(616, 11);
            SettingsCancelButton.Name = "m_cancel_button";
            SettingsCancelButton.Size = new System.Drawing.Size(75, 23);
            SettingsCancelButton.TabIndex = 1;
            SettingsCancelButton.Text = "Cancel";
            SettingsCancelButton.UseVisualStyleBackColor = true;
            // 
            // SourceTypeContextMenu
            // 
            SourceTypeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            m_source_local_folder_context_menu_item,
            m_source_ftp_context_menu_item});
            SourceTypeContextMenu.Name = "m_source_type_context_menu";
            SourceTypeContextMenu.Size = new System.Drawing.Size(196, 64);
            // 
            // m_source_local_folder_context_menu_item
            // 
            m_source_local_folder_context_menu_item.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            m_source_local_folder_context_menu_item.Image = global::Properties.ImageResources.LocalFolderImage;
            m_source_local_folder_context_menu_item.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            m_source_local_folder_context_menu_item.Name = "m_local_folder_context_menu_item";
            m_source_local_folder_context_menu_item.Size = new System.Drawing.Size(195, 30);
            m_source_local_folder_context_menu_item.Tag = "F2xGD4mxfi";
            m_source_local_folder_context_menu_item.Text = "Local folder";
            m_source_local_folder_context_menu_item.Click += HandleSourceLocalFolderMenuItemClicked;
            // 
            // m_source_ftp_context_menu_item
            // 
            m_source_ftp_context_menu_item.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            m_source_ftp_context_menu_item.Image = global::Properties.ImageResources.FtpImage;
            m_source_ftp_context_menu_item.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            m_source_ftp_context_menu_item.Name = "m_ftp_context_menu_item";
            m_source_ftp_context_menu_item.Size = new System.Drawing.Size(195, 30);
            m_source_ftp_context_menu_item.Tag = "e4O0msXmUq";
            m_source_ftp_context_menu_item.Text = "FTP";
            m_source_ftp_context_menu_item.Click += HandleSourceFtpMenuItemClicked;
            // 
            // DestinationTypeContextMenu
            // 
            DestinationTypeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            DestinationLocalFolderMenuItem,
            destinationFtpMenuItem});
            DestinationTypeContextMenu.Name = "m_source_type_context_menu";
            DestinationTypeContextMenu.Size = new System.Drawing.Size(196, 64);
            // 
            // DestinationLocalFolderMenuItem
            // 
            DestinationLocalFolderMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DestinationLocalFolderMenuItem.Image = global::Properties.ImageResources.LocalFolderImage;
            DestinationLocalFolderMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            DestinationLocalFolderMenuItem.Name = "destinationLocalFolderMenuItem";
            DestinationLocalFolderMenuItem.Size = new System.Drawing.Size(195, 30);
            DestinationLocalFolderMenuItem.Tag = "F2xGD4mxfi";
            DestinationLocalFolderMenuItem.Text = "Local folder";
            DestinationLocalFolderMenuItem.Click += HandleDestinationLocalFolderMenuItemClicked;
            // 
            // destinationFtpMenuItem
            // 
            destinationFtpMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            destinationFtpMenuItem.Image = global::Properties.ImageResources.FtpImage;
            destinationFtpMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            destinationFtpMenuItem.Name = "m_ftp_context_menu_item";
            destinationFtpMenuItem.Size = new System.Drawing.Size(195, 30);
            destinationFtpMenuItem.Tag = "e4O0msXmUq";
            destinationFtpMenuItem.Text = "FTP";
            destinationFtpMenuItem.Click += HandleDestinationFtpMenuItemClicked;
            // 
            // m_error_provider
            // 
            m_error_provider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            m_error_provider.ContainerControl = this;
            // 
            // SourceConnectionTypeComboBox
            // 
            SourceConnectionTypeComboBox.DropDownMenu = SourceTypeContextMenu;
            SourceConnectionTypeComboBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            SourceConnectionTypeComboBox.Image = global::Properties.ImageResources.FtpImage;
            SourceConnectionTypeComboBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            SourceConnectionTypeComboBox.Location = new System.Drawing.Point(33, 106);
            SourceConnectionTypeComboBox.Name = "SourceConnectionTypeComboBox";
            SourceConnectionTypeComboBox.Size = new System.Drawing.Size(225, 41);
            SourceConnectionTypeComboBox.TabIndex = 5;
            SourceConnectionTypeComboBox.Text = "FTP";
            SourceConnectionTypeComboBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            SourceConnectionTypeComboBox.UseVisualStyleBackColor = true;
            // 
            // DestinationConnectionTypeComboBox
            // 
            DestinationConnectionTypeComboBox.DropDownMenu = DestinationTypeContextMenu;
            DestinationConnectionTypeComboBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            DestinationConnectionTypeComboBox.Image = global::Properties.ImageResources.LocalFolderImage;
            DestinationConnectionTypeComboBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DestinationConnectionTypeComboBox.Location = new System.Drawing.Point(376, 106);
            DestinationConnectionTypeComboBox.Name = "DestinationConnectionTypeComboBox";
            DestinationConnectionTypeComboBox.Size = new System.Drawing.Size(225, 41);
            DestinationConnectionTypeComboBox.TabIndex = 8;
            DestinationConnectionTypeComboBox.Text = "Local folder";
            DestinationConnectionTypeComboBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            DestinationConnectionTypeComboBox.UseVisualStyleBackColor = true;
            //
            // EditTransferProfileForm
            //
            AcceptButton = SettingsOkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = SettingsCancelButton;
            ClientSize = new System.Drawing.Size(702, 434);
            Name = "EditTransferProfileForm";
            Text = "Transfer Profile Details";
            Controls.SetChildIndex(pnlCommandArea, 0);
            Controls.SetChildIndex(pnlControlArea, 0);
            pnlCommandArea.ResumeLayout(false);
            pnlControlArea.ResumeLayout(false);
            pnlControlArea.PerformLayout();
            SourceTypeContextMenu.ResumeLayout(false);
            DestinationTypeContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_error_provider)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Public Member Methods

        #region Constructor

        /// <summary>
        /// Create a new instance of a connection profile settings form.
        /// </summary>
        /// <param name="transferProfile">existing transfer profile to edit</param>
        public EditTransferProfileForm(ITransferProfile transferProfile)
        {
            InitializeComponent();

            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            // The control's virtual methods will not have any code in them
            // that relies on the fact that the constructors have finished running.
            m_edit_profile_logic = new EditConnectionProfileLogic(
                this, transferProfile /* optional */, ProfileManager.Instance, IOFactory.Instance.CreateDirectoryValidator(), new MessageBox());
            // ReSharper restore DoNotCallOverridableMethodsInConstructor

            m_edit_profile_logic.Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get or set the text for the profile name text box.
        /// </summary>
        public string ProfileName
        {
            get { return ProfileNameTextBox.Text; }
            set { ProfileNameTextBox.Text = value; }
        }

        /// <summary>
        /// Get or set the text for the form's main heading at the top of the form.
        /// </summary>
        public string MainHeading
        {
            get { return lblHeading.Text; }
            set { lblHeading.Text = value; }
        }

        /// <summary>
        /// Get or set the text for the source connection combo box.
        /// </summary>
        public string SourceConnectionTypeText
        {
            get { return SourceConnectionTypeComboBox.Text; }
            set { SourceConnectionTypeComboBox.Text = value; }
        }

        /// <summary>
        /// Get or set the text for the destination connection combo box.
        /// </summary>
        public string DestinationConnectionTypeText
        {
            get { return DestinationConnectionTypeComboBox.Text; }
            set { DestinationConnectionTypeComboBox.Text = value; }
        }

        /// <summary>
        /// Get reference to the local folder settings control used with the source property.
        /// </summary>
        public ILocalFolderSettingsControl SourceLocalFolderSettingsControl
        {
            get { return m_source_local_folder_settings_control; }
        }

        /// <summary>
        /// Get reference to the local folder settings control used with the destination property.
        /// </summary>
        public ILocalFolderSettingsControl DestinationLocalFolderSettingsControl
        {
            get { return m_destination_local_folder_settings_control; }
        }

        /// <summary>
        /// Get reference to the FTP connection settings control used with the source property.
        /// </summary>
        public IFtpConnectionSettingsControl SourceFtpConnectionSettingsControl
        {
            get { return m_source_ftp_connection_settings_control; }
        }

        /// <summary>
        /// Get reference to the FTP connection settings control used with the destination property.
        /// </summary>
        public IFtpConnectionSettingsControl DestinationFtpConnectionSettingsControl
        {
            get { return m_destination_ftp_connection_settings_control; }
        }

        /// <summary>
        /// Get or set the selected index in the source connection combo box.
        /// </summary>
        public int SourceConnectionTypeIndex
        {
            get { return SourceConnectionTypeComboBox.SelectedIndex; }
            set { SourceConnectionTypeComboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// Get or set the selected index in the destination connection combo box.
        /// </summary>
        public int DestinationConnectionTypeIndex
        {
            get { return DestinationConnectionTypeComboBox.SelectedIndex; }
            set { DestinationConnectionTypeComboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// Get or set if this form should know that the profile is only renamed.
        /// </summary>
        public bool IsProfileOnlyRenamed
        {
            get { return m_is_profile_only_renamed; }
            set { m_is_profile_only_renamed = value; }
        }

        /// <summary>
        /// Get or set if this is in a state where the user made changes that should require saving.
        /// </summary>
        public bool IsProfileEdited
        {
            get { return m_profile_edited; }
            set { m_profile_edited = value; }
        }

        /// <summary>
        /// Get a control to serve as the cancel button for the form that closes this dialog.
        /// </summary>
        public Button FormCancelButton
        {
            get { return SettingsCancelButton; }
        }

        #endregion

        #region Method selectProfileName

        /// <summary>
        /// Select the profile name in the profile name text box, to make it potenially easier to overwrite.
        /// </summary>
        public void SelectProfileName()
        {
            ProfileNameTextBox.SelectAll();
        }

        #endregion

        #region Method setErrorProvider

        /// <summary>
        /// Set the error provider.
        /// </summary>
        /// <param name="message">message to display</param>
        public void SetErrorProvider(string message)
        {
            m_error_provider.SetError(ProfileNameTextBox, message);

            ProfileNameTextBox.Focus();
        }

        #endregion

        #region Method clearErrorProvider

        /// <summary>
        /// Clear the error provider messages.
        /// </summary>
        public void ClearErrorProvider()
        {
            m_error_provider.Clear();
        }

        #endregion

        #region Method raiseConnectionProfileSettingsValidated

        /// <summary>
        /// Raise that the profile settings are validated.
        /// </summary>
        /// <param name="eventArgs">event args</param>
        public void RaiseConnectionProfileSettingsValidated(ConnectionProfileSettingsValidatedEventArgs eventArgs)
        {
            // Only one thread may alter these event handlers at a time.
            lock (m_event_lock)
            {
                // Raise the event only if someone has subscribed to it.
                if (m_connection_profile_setting_validated != null)
                {
                    m_connection_profile_setting_validated(this, eventArgs);
                }
            }
        }

        #endregion

        #endregion

        #region EventHandlers

        #region Method handleDestinationFTPMenuItemClicked

        /// <summary>
        /// Handle that an option in the destination's selection list has been clicked.
        /// </summary>
        /// <param name="sender">object that raised this event</param>
        /// <param name="e">related event args</param>
        private void HandleDestinationFtpMenuItemClicked(object sender, EventArgs e)
        {
            m_edit_profile_logic.DestinationChanged(FolderType.ProfileTransferFtp);
        }

        #endregion

        #region Method handleDestinationLocalFolderMenuItemClicked

        /// <summary>
        /// Handle that an option in the destination's selection list has been clicked.
        /// </summary>
        /// <param name="sender">object that raised this event</param>
        /// <param name="e">related event args</param>
        private void HandleDestinationLocalFolderMenuItemClicked(object sender, EventArgs e)
        {
            m_edit_profile_logic.DestinationChanged(FolderType.ProfileTransferLocalFolder);
        }

        #endregion

        #region Method HandleSourceFTPMenuItemClicked

        /// <summary>
        /// Handle that an option in the sources's selection list has been clicked.
        /// </summary>
        /// <param name="sender">object that raised this event</param>
        /// <param name="e">related event args</param>
        private void HandleSourceFtpMenuItemClicked(object sender, EventArgs e)
        {
            m_edit_profile_logic.SourceChanged(FolderType.ProfileTransferFtp);
        }

        #endregion

        #region Method HandleSourceLocalFolderMenuItemClicked

        /// <summary>
        /// Handle that an option in the sources's selection list has been clicked.
        /// </summary>
        /// <param name="sender">object that raised this event</param>
        /// <param name="e">related event args</param>
        private void HandleSourceLocalFolderMenuItemClicked(object sender, EventArgs e)
        {
            m_edit_profile_logic.SourceChanged(FolderType.ProfileTransferLocalFolder);
        }

        #endregion

        #region Method HandleSettingsOkButtonClicked

        /// <summary>
        /// Handle that the save settings button has been clicked.
        /// </summary>
        /// <param name="sender">object that raised this event</param>
        /// <param name="e">related event args</param>
        private void HandleSettingsOkButtonClicked(object sender, EventArgs e)
        {
            SettingsOkButton.Focus();

            m_edit_profile_logic.OkClicked();
        }

        #endregion

        #region Method HandleClearErrorProvidersRequested

        /// <summary>
        /// Handle that any error provider messages should be cleared.
        /// </summary>
        /// <param name="sender">object that raised the event</param>
        /// <param name="e">related event args</param>
        private void HandleClearErrorProvidersRequested(object sender, EventArgs e)
        {
            m_edit_profile_logic.ClearErrorProvidersRequested();
        }

        #endregion

        #region Method handleProfileNameTextBoxLeave

        /// <summary>
        /// Handle that the focus has left the profile name text box.
        /// </summary>
        /// <param name="sender">object that raised this event</param>
        /// <param name="e">related event args</param>
        private void HandleProfileNameTextBoxLeave(object sender, EventArgs e)
        {
            m_edit_profile_logic.NormalizeProfileNameRequested();
        }

        #endregion

        #region Method handleProfileNameTextBoxTextChanged

        /// <summary>
        /// Handle that the profile name text box changed.
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">event args</param>
        private void HandleProfileNameTextBoxTextChanged(object sender, EventArgs e)
        {
            m_edit_profile_logic.ClearErrorProvidersRequested();
        }

        #endregion

        #region Method HandleChangeCancelButtonRequested

        /// <summary>
        /// Handle that the form's cancel button should be changed to another control depending on the state.
        /// </summary>
        /// <param name="sender">object that raised event</param>
        /// <param name="e">related event args</param>
        private void HandleChangeCancelButtonRequested(object sender, ChangeCancelButtonRequestedEventArgs e)
        {
            m_edit_profile_logic.CancelButtonChanged(e);
        }

        #endregion

        #region Method HandleSettingsChanged

        /// <summary>
        /// Handle that something changes areas which may or may not indicate that the settings have been changed.
        /// </summary>
        /// <param name="sender">object raising the event</param>
        /// <param name="e">related event args</param>
        private void HandleSettingsChanged(object sender, EventArgs e)
        {
            m_edit_profile_logic.SetDefaultProfileName();
        }

        #endregion

        #endregion

        #region Private Members

        #region Disposer Data

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region GUI Member Data

        #region Destination Controls

        /// <summary>
        /// Label heading the profile details.
        /// </summary>
        private System.Windows.Forms.Label ProfileDetailsLabel;
        
        /// <summary>
        /// Used to visually separate the label above from the rest of the connection profile settings.
        /// </summary>
        private GroupLine ProfileDetailsLabelUnderline;

        /// <summary>
        /// Label for the profile name text box.
        /// </summary>
        private System.Windows.Forms.Label ProfileNameLabel;

        /// <summary>
        /// Text box for adding a name for the connection profile.
        /// </summary>
        private BalloonToolTipTextBox ProfileNameTextBox;

        /// <summary>
        /// Vertical line separating the source and destination containers.
        /// </summary>
        private GroupLine ConnectionTypeContainersGroupLine;

        /// <summary>
        /// Combo box for selecting connectivity mechanism for getting files from the source.
        /// </summary>
        private ImageComboBox SourceConnectionTypeComboBox;

        /// <summary>
        /// Combo box for selecting connectivity mechanism for putting filess into the destination.
        /// </summary>
        private ImageComboBox DestinationConnectionTypeComboBox;

        /// <summary>
        /// Button for saving the current values in the connection profile form.
        /// </summary>
        private System.Windows.Forms.Button SettingsOkButton;

        /// <summary>
        /// Button for discarding any changes to the connection profile form that have been made.
        /// </summary>
        private System.Windows.Forms.Button SettingsCancelButton;

        /// <summary>
        /// Allows to list the options for getting files from the source.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip SourceTypeContextMenu;

        /// <summary>
        /// Button for showing FTP settings.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_source_ftp_context_menu_item;

        /// <summary>
        /// Button for showing local folder settings.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_source_local_folder_context_menu_item;

        /// <summary>
        /// Allows to list the options for putting files into the destination.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip DestinationTypeContextMenu;

        /// <summary>
        /// Button for showing FTP settings.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem destinationFtpMenuItem;

        /// <summary>
        /// Button for showing local folder settings.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem DestinationLocalFolderMenuItem;

        #endregion

        #region Destination User Interface Controls

        /// <summary>
        /// User interface control for presenting settings specific to setting up local folder destination search paths.
        /// </summary>
        private LocalFolderSettingsView m_destination_local_folder_settings_control;

        /// <summary>
        /// User interface control for presenting settings specific to setting up a source search paths as local folders.
        /// </summary>
        private LocalFolderSettingsView m_source_local_folder_settings_control;

        /// <summary>
        /// User interface control for presenting settings specific to setting up a source search path that is an
        /// FTP connection.
        /// </summary>
        private ConnectionProfileManager.FtpConnection.FtpConnectionSettingsControl m_source_ftp_connection_settings_control;

        /// <summary>
        /// User interface control for presenting settings specific to setting up a destination search path that is an
        /// FTP connection.
        /// </summary>
        private ConnectionProfileManager.FtpConnection.FtpConnectionSettingsControl m_destination_ftp_connection_settings_control;

        /// <summary>
        /// Error provider to show a message near the control with issues.
        /// </summary>
        private ErrorProvider m_error_provider;

        #endregion

        #endregion

        #region Fields

        #region Objects

        /// <summary>
        /// Logic class that contains all methods relating to the logic of EditTransferProfileForms.
        /// </summary>
        private readonly EditConnectionProfileLogic m_edit_profile_logic;

        #endregion

        #region Events

        /// <summary>
        /// An event that is raised when profile settings are validated.
        /// </summary>
        private EventHandler<ConnectionProfileSettingsValidatedEventArgs> m_connection_profile_setting_validated;

        #endregion

        #region Field Data

        /// <summary>
        /// Flag if profile is only renamed and no other changes have occurred.
        /// </summary>
        private bool m_is_profile_only_renamed;

        /// <summary>
        /// Flag if profile settings have been edited.
        /// </summary>
        private bool m_profile_edited;

        #endregion

        #endregion

        #endregion

        #region Explicit interface implementations for IEditConnectionProfileForm

        #region Property Implementations

        /// <summary>
        /// Get reference to the dialog result.
        /// </summary>
        DialogResult IEditConnectionProfileForm.DialogResult
        {
            get { return DialogResult; }
            set { DialogResult = value; }
        }

        /// <summary>
        /// Get the default cancel button for this form.
        /// </summary>
        IButtonControl IEditConnectionProfileForm.CancelButton
        {
            get { return CancelButton; }
            set { CancelButton = value; }
        }

        #endregion

        #endregion
    }
}
