#pragma warning disable 1591

namespace ConnectionProfileManager.FtpConnection
{
    partial class FtpConnectionSettingsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpConnectionSettingsControl));
            this.ftpConnectionPanel = new System.Windows.Forms.Panel();
            this.portTextBox = new DSUtilities.Controls.PortTextBox();
            this.ftpTextBox = new DSUtilities.Controls.CueTextBox();
            this.ftpAddressLabel = new System.Windows.Forms.Label();
            this.implicitRadioButton = new System.Windows.Forms.RadioButton();
            this.explicitRadioButton = new System.Windows.Forms.RadioButton();
            this.transferProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.remoteFolderTextBox = new DSUtilities.Controls.PathTextBox();
            this.folderOnFtpMachineLabel = new System.Windows.Forms.Label();
            this.passiveModeCheckBox = new System.Windows.Forms.CheckBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.anonymousCheckBox = new System.Windows.Forms.CheckBox();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.testFtpButton = new System.Windows.Forms.Button();
            this.transferProtocolLabel = new System.Windows.Forms.Label();
            this.portLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ftpConnectionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ftpConnectionPanel
            // 
            this.ftpConnectionPanel.BackColor = System.Drawing.Color.Transparent;
            this.ftpConnectionPanel.Controls.Add(this.portTextBox);
            this.ftpConnectionPanel.Controls.Add(this.ftpTextBox);
            this.ftpConnectionPanel.Controls.Add(this.ftpAddressLabel);
            this.ftpConnectionPanel.Controls.Add(this.implicitRadioButton);
            this.ftpConnectionPanel.Controls.Add(this.explicitRadioButton);
            this.ftpConnectionPanel.Controls.Add(this.transferProtocolComboBox);
            this.ftpConnectionPanel.Controls.Add(this.remoteFolderTextBox);
            this.ftpConnectionPanel.Controls.Add(this.folderOnFtpMachineLabel);
            this.ftpConnectionPanel.Controls.Add(this.passiveModeCheckBox);
            this.ftpConnectionPanel.Controls.Add(this.browseButton);
            this.ftpConnectionPanel.Controls.Add(this.anonymousCheckBox);
            this.ftpConnectionPanel.Controls.Add(this.userNameTextBox);
            this.ftpConnectionPanel.Controls.Add(this.passwordTextBox);
            this.ftpConnectionPanel.Controls.Add(this.usernameLabel);
            this.ftpConnectionPanel.Controls.Add(this.passwordLabel);
            this.ftpConnectionPanel.Controls.Add(this.testFtpButton);
            this.ftpConnectionPanel.Controls.Add(this.transferProtocolLabel);
            this.ftpConnectionPanel.Controls.Add(this.portLabel);
            resources.ApplyResources(this.ftpConnectionPanel, "ftpConnectionPanel");
            this.ftpConnectionPanel.Name = "ftpConnectionPanel";
            // 
            // portTextBox
            // 
            resources.ApplyResources(this.portTextBox, "portTextBox");
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.TextChanged += new System.EventHandler(this.AnyTextBox_TextChanged);
            // 
            // ftpTextBox
            // 
            resources.ApplyResources(this.ftpTextBox, "ftpTextBox");
            this.ftpTextBox.Name = "ftpTextBox";
            this.ftpTextBox.TextChanged += new System.EventHandler(this.AnyTextBox_TextChanged);
            this.ftpTextBox.Leave += new System.EventHandler(this.FtpTextBox_Leave);
            // 
            // ftpAddressLabel
            // 
            resources.ApplyResources(this.ftpAddressLabel, "ftpAddressLabel");
            this.ftpAddressLabel.Name = "ftpAddressLabel";
            // 
            // implicitRadioButton
            // 
            resources.ApplyResources(this.implicitRadioButton, "implicitRadioButton");
            this.implicitRadioButton.Name = "implicitRadioButton";
            this.implicitRadioButton.UseVisualStyleBackColor = true;
            // 
            // explicitRadioButton
            // 
            resources.ApplyResources(this.explicitRadioButton, "explicitRadioButton");
            this.explicitRadioButton.Checked = true;
            this.explicitRadioButton.Name = "explicitRadioButton";
            this.explicitRadioButton.TabStop = true;
            this.explicitRadioButton.UseVisualStyleBackColor = true;
            this.explicitRadioButton.CheckedChanged += new System.EventHandler(this.TransferProtocolRadioButton_CheckedChanged);
            // 
            // transferProtocolComboBox
            // 
            resources.ApplyResources(this.transferProtocolComboBox, "transferProtocolComboBox");
            this.transferProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.transferProtocolComboBox.FormattingEnabled = true;
            this.transferProtocolComboBox.Items.AddRange(new object[] {
            resources.GetString("transferProtocolComboBox.Items"),
            resources.GetString("transferProtocolComboBox.Items1"),
            resources.GetString("transferProtocolComboBox.Items2")});
            this.transferProtocolComboBox.Name = "transferProtocolComboBox";
            this.transferProtocolComboBox.SelectedIndexChanged += new System.EventHandler(this.TransferProtocolComboBox_SelectedIndexChanged);
            // 
            // remoteFolderTextBox
            // 
            resources.ApplyResources(this.remoteFolderTextBox, "remoteFolderTextBox");
            this.remoteFolderTextBox.Name = "remoteFolderTextBox";
            this.remoteFolderTextBox.ReadOnly = true;
            this.remoteFolderTextBox.ValidationType = DSUtilities.Controls.ValidationType.Folder;
            // 
            // folderOnFtpMachineLabel
            // 
            resources.ApplyResources(this.folderOnFtpMachineLabel, "folderOnFtpMachineLabel");
            this.folderOnFtpMachineLabel.Name = "folderOnFtpMachineLabel";
            // 
            // passiveModeCheckBox
            // 
            resources.ApplyResources(this.passiveModeCheckBox, "passiveModeCheckBox");
            this.passiveModeCheckBox.Checked = true;
            this.passiveModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.passiveModeCheckBox.Name = "passiveModeCheckBox";
            this.passiveModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, "browseButton");
            this.browseButton.Name = "browseButton";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // anonymousCheckBox
            // 
            resources.ApplyResources(this.anonymousCheckBox, "anonymousCheckBox");
            this.anonymousCheckBox.Name = "anonymousCheckBox";
            this.anonymousCheckBox.UseVisualStyleBackColor = true;
            this.anonymousCheckBox.CheckedChanged += new System.EventHandler(this.AnonymousCheckBox_CheckedChanged);
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.TextChanged += new System.EventHandler(this.AnyTextBox_TextChanged);
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.TextChanged += new System.EventHandler(this.AnyTextBox_TextChanged);
            // 
            // usernameLabel
            // 
            resources.ApplyResources(this.usernameLabel, "usernameLabel");
            this.usernameLabel.Name = "usernameLabel";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            // 
            // testFtpButton
            // 
            resources.ApplyResources(this.testFtpButton, "testFtpButton");
            this.testFtpButton.Name = "testFtpButton";
            this.testFtpButton.UseVisualStyleBackColor = true;
            this.testFtpButton.Click += new System.EventHandler(this.TestFtpButton_Click);
            // 
            // transferProtocolLabel
            // 
            resources.ApplyResources(this.transferProtocolLabel, "transferProtocolLabel");
            this.transferProtocolLabel.Name = "transferProtocolLabel";
            // 
            // portLabel
            // 
            resources.ApplyResources(this.portLabel, "portLabel");
            this.portLabel.Name = "portLabel";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // FtpConnectionSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ftpConnectionPanel);
            this.Name = "FtpConnectionSettingsControl";
            this.ftpConnectionPanel.ResumeLayout(false);
            this.ftpConnectionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel ftpConnectionPanel;
        private DSUtilities.Controls.PortTextBox portTextBox;
        private DSUtilities.Controls.CueTextBox ftpTextBox;
        private System.Windows.Forms.Label ftpAddressLabel;
        private System.Windows.Forms.RadioButton explicitRadioButton;
        private System.Windows.Forms.RadioButton implicitRadioButton;
        private System.Windows.Forms.ComboBox transferProtocolComboBox;
        private DSUtilities.Controls.PathTextBox remoteFolderTextBox;
        private System.Windows.Forms.Label folderOnFtpMachineLabel;
        private System.Windows.Forms.CheckBox passiveModeCheckBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.CheckBox anonymousCheckBox;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Button testFtpButton;
        private System.Windows.Forms.Label transferProtocolLabel;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.ErrorProvider errorProvider;

    }
}
#pragma warning restore 1591
