namespace ConnectionProfileManager.CreateConnectionProfile {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DSUtilities.Controls;

    sealed partial class PcToFtpConnectionPage {

        private IContainer components = null;
        private PictureBox titlePictureBox;
        private PictureBox topSeparationPictureBox;
        private Label info1Label;
        private Label info2Label;
        private GroupLine topSeparationLine;
        private FtpConnection.FtpConnectionSettingsControl ftpConnectionSettingsControl;
        private LocalFolderSettingsViews.LocalFolderSettingsView localFolderSettingsControl;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(PcToFtpConnectionPage));
            this.info1Label = new Label();
            this.info2Label = new Label();
            this.titlePictureBox = new PictureBox();
            this.topSeparationPictureBox = new PictureBox();
            this.topSeparationLine = new GroupLine();
            this.ftpConnectionSettingsControl = new FtpConnection.FtpConnectionSettingsControl();
            this.localFolderSettingsControl = new LocalFolderSettingsViews.LocalFolderSettingsView();
            ((System.ComponentModel.ISupportInitialize)this.titlePictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.topSeparationPictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // info1Label
            // 
            resources.ApplyResources(this.info1Label, "info1Label");
            this.info1Label.Name = "info1Label";
            // 
            // info2Label
            // 
            resources.ApplyResources(this.info2Label, "info2Label");
            this.info2Label.Name = "info2Label";
            // 
            // topSeparationLine
            // 
            this.topSeparationLine.CustomXmlPath = null;
            this.topSeparationLine.LineColor = SystemColors.ControlDark;
            resources.ApplyResources(this.topSeparationLine, "topSeparationLine");
            this.topSeparationLine.Name = "topSeparationLine";
            this.topSeparationLine.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Light;
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.Image = (Image)global::Properties.ImageResources.ResourceBitmap04;
            resources.ApplyResources(this.titlePictureBox, "titlePictureBox");
            this.titlePictureBox.Name = "titlePictureBox";
            this.titlePictureBox.TabStop = false;
            // 
            // topSeparationPictureBox
            // 
            this.topSeparationPictureBox.Image = (Image)global::Properties.ImageResources.ResourceBitmap07;
            resources.ApplyResources(this.topSeparationPictureBox, "topSeparationPictureBox");
            this.topSeparationPictureBox.Name = "topSeparationPictureBox";
            this.topSeparationPictureBox.TabStop = false;
            // 
            // ftpConnectionSettingsControl
            // 
            this.ftpConnectionSettingsControl.BackColor = System.Drawing.Color.Transparent;
            this.ftpConnectionSettingsControl.BrowseButtonText = resources.GetString("ftpConnectionSettingsControl.BrowseButtonText");
            this.ftpConnectionSettingsControl.FtpAddress = "";
            this.ftpConnectionSettingsControl.FtpAddressLabelText = resources.GetString("ftpConnectionSettingsControl.FtpAddressLabelText");
            this.ftpConnectionSettingsControl.FtpProtocolSelectedIndex = -1;
            this.ftpConnectionSettingsControl.IsAnonymous = false;
            this.ftpConnectionSettingsControl.IsExplicitOptionChecked = true;
            this.ftpConnectionSettingsControl.IsExplicitOptionVisible = true;
            this.ftpConnectionSettingsControl.IsImplicitOptionChecked = false;
            this.ftpConnectionSettingsControl.IsImplicitOptionVisible = true;
            this.ftpConnectionSettingsControl.IsPassiveMode = true;
            this.ftpConnectionSettingsControl.IsPasswordFieldEnabled = true;
            this.ftpConnectionSettingsControl.IsSource = false;
            this.ftpConnectionSettingsControl.IsUserNameFieldEnabled = true;
            resources.ApplyResources(this.ftpConnectionSettingsControl, "ftpConnectionSettingsControl");
            this.ftpConnectionSettingsControl.Name = "ftpConnectionSettingsControl";
            this.ftpConnectionSettingsControl.Password = "";
            this.ftpConnectionSettingsControl.PasswordLabelText = resources.GetString("ftpConnectionSettingsControl.PasswordLabelText");
            this.ftpConnectionSettingsControl.Port = "21";
            this.ftpConnectionSettingsControl.PortLabelText = resources.GetString("ftpConnectionSettingsControl.PortLabelText");
            this.ftpConnectionSettingsControl.RemoteFolderPath = "";
            this.ftpConnectionSettingsControl.TestFtpConnectionButtonText = resources.GetString("ftpConnectionSettingsControl.TestFtpConnectionButtonText");
            this.ftpConnectionSettingsControl.TransferProtocol = FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Ftp;
            this.ftpConnectionSettingsControl.UsePassiveModeCheckboxText = resources.GetString("ftpConnectionSettingsControl.UsePassiveModeCheckboxText");
            this.ftpConnectionSettingsControl.UserName = "";
            this.ftpConnectionSettingsControl.UserNameLabelText = resources.GetString("ftpConnectionSettingsControl.UserNameLabelText");
            this.ftpConnectionSettingsControl.UseSystemPasswordFormat = false;
            this.ftpConnectionSettingsControl.ClearErrorProvidersRequested += new System.EventHandler<System.EventArgs>(this.InputControlClearErrorProvidersRequested);
            // 
            // localFolderSettingsControl
            // 
            this.localFolderSettingsControl.BackColor = System.Drawing.Color.Transparent;
            this.localFolderSettingsControl.BrowseButtonText = resources.GetString("localFolderSettingsControl.BrowseButtonText");
            this.localFolderSettingsControl.FolderLabelText = resources.GetString("localFolderSettingsControl.FolderLabelText");
            this.localFolderSettingsControl.FolderPath = "";
            this.localFolderSettingsControl.IsSource = true;
            resources.ApplyResources(this.localFolderSettingsControl, "localFolderSettingsControl");
            this.localFolderSettingsControl.Name = "localFolderSettingsControl";
            // 
            // PcToFtpConnectionPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.localFolderSettingsControl);
            this.Controls.Add(this.ftpConnectionSettingsControl);
            this.Controls.Add(this.topSeparationLine);
            this.Controls.Add(this.topSeparationPictureBox);
            this.Controls.Add(this.titlePictureBox);
            this.Controls.Add(this.info1Label);
            this.Controls.Add(this.info2Label);
            this.Name = "PcToFtpConnectionPage";
            ((System.ComponentModel.ISupportInitialize)this.titlePictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.topSeparationPictureBox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
