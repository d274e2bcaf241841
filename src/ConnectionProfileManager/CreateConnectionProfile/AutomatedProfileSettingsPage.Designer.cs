namespace ConnectionProfileManager.CreateConnectionProfile
{
    partial class AutomatedProfileSettingsPage
    {
        private System.ComponentModel.IContainer components = null;

        private DSUtilities.Controls.GroupLine groupLine3;
        private DSUtilities.Controls.GroupLine groupLine4;
        private System.Windows.Forms.Button MoveLeftBrowseButton;
        private System.Windows.Forms.Button ReportSettingsButton;
        private System.Windows.Forms.Button EditFiltersAndMatchersButton;
        private System.Windows.Forms.Button AddScheduleButton;
        private System.Windows.Forms.Button MoveRightBrowseButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label rightMoveLocationLb;
        private System.Windows.Forms.Label RemoveTransferLogsLabel;
        private System.Windows.Forms.Label RemoveTransferLogsLabel2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label leftMoveLocationLb;
        private ConnectionProfileManager.ComboBoxes.ActionAfterTransferComboBox CleanUpRuleOfRight;
        private ConnectionProfileManager.ComboBoxes.FolderConflictResolutionComboBox FolderConflictComboBox;
        private ConnectionProfileManager.ComboBoxes.FileConflictResolutionComboBox FileConflictComboBox;
        private ConnectionProfileManager.ComboBoxes.ActionAfterTransferComboBox CleanUpRuleOfLeft;
        private System.Windows.Forms.CheckBox TurnOffCheckBox;
        private System.Windows.Forms.CheckBox CleanUpLeftCheckBox;
        private System.Windows.Forms.CheckBox DeleteUniqueFromLeft;
        private System.Windows.Forms.CheckBox DeleteUniqueFromRight;
        private System.Windows.Forms.CheckBox UploadNewerFromLeftCheckBox;
        private System.Windows.Forms.CheckBox UploadNewerFromRightCheckBox;
        private System.Windows.Forms.CheckBox CleanUpRightCheckBox;
        private System.Windows.Forms.CheckBox TwoWaySyncCheckBox;
        private System.Windows.Forms.Label CleanUpRule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider automatedProfileErrorProvider;
        private System.Windows.Forms.CheckBox SaveTransferReportCheckBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomatedProfileSettingsPage));
            this.groupLine3 = new DSUtilities.Controls.GroupLine();
            this.groupLine4 = new DSUtilities.Controls.GroupLine();
            this.MoveLeftBrowseButton = new System.Windows.Forms.Button();
            this.ReportSettingsButton = new System.Windows.Forms.Button();
            this.EditFiltersAndMatchersButton = new System.Windows.Forms.Button();
            this.AddScheduleButton = new System.Windows.Forms.Button();
            this.MoveRightBrowseButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.rightMoveLocationLb = new System.Windows.Forms.Label();
            this.RemoveTransferLogsLabel = new System.Windows.Forms.Label();
            this.RemoveTransferLogsLabel2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.leftMoveLocationLb = new System.Windows.Forms.Label();
            this.CleanUpRuleOfRight = new ConnectionProfileManager.ComboBoxes.ActionAfterTransferComboBox();
            this.CleanUpRuleOfLeft = new ConnectionProfileManager.ComboBoxes.ActionAfterTransferComboBox();
            this.TurnOffCheckBox = new System.Windows.Forms.CheckBox();
            this.CleanUpLeftCheckBox = new System.Windows.Forms.CheckBox();
            this.DeleteUniqueFromLeft = new System.Windows.Forms.CheckBox();
            this.DeleteUniqueFromRight = new System.Windows.Forms.CheckBox();
            this.UploadNewerFromLeftCheckBox = new System.Windows.Forms.CheckBox();
            this.UploadNewerFromRightCheckBox = new System.Windows.Forms.CheckBox();
            this.CleanUpRightCheckBox = new System.Windows.Forms.CheckBox();
            this.TwoWaySyncCheckBox = new System.Windows.Forms.CheckBox();
            this.groupLine1 = new DSUtilities.Controls.GroupLine();
            this.groupLine2 = new DSUtilities.Controls.GroupLine();
            this.groupLine5 = new DSUtilities.Controls.GroupLine();
            this.CleanUpRule = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.automatedProfileErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SaveTransferReportCheckBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.FileConflictComboBox = new ConnectionProfileManager.ComboBoxes.FileConflictResolutionComboBox();
            this.FolderConflictComboBox = new ConnectionProfileManager.ComboBoxes.FolderConflictResolutionComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.automatedProfileErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupLine3
            // 
            resources.ApplyResources(this.groupLine3, "groupLine3");
            this.groupLine3.CustomXmlPath = null;
            this.groupLine3.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine3.Name = "groupLine3";
            this.groupLine3.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Light;
            // 
            // groupLine4
            // 
            resources.ApplyResources(this.groupLine4, "groupLine4");
            this.groupLine4.CustomXmlPath = null;
            this.groupLine4.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine4.Name = "groupLine4";
            this.groupLine4.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Light;
            // 
            // MoveLeftBrowseButton
            // 
            resources.ApplyResources(this.MoveLeftBrowseButton, "MoveLeftBrowseButton");
            this.MoveLeftBrowseButton.Name = "MoveLeftBrowseButton";
            this.MoveLeftBrowseButton.UseVisualStyleBackColor = true;
            this.MoveLeftBrowseButton.Click += new System.EventHandler(this.BrowseLeftPath);
            // 
            // ReportSettingsButton
            // 
            resources.ApplyResources(this.ReportSettingsButton, "ReportSettingsButton");
            this.ReportSettingsButton.Name = "ReportSettingsButton";
            this.ReportSettingsButton.UseVisualStyleBackColor = true;
            this.ReportSettingsButton.Click += new System.EventHandler(this.ReportSettings_Click);
            // 
            // AddScheduleButton
            // 
            resources.ApplyResources(this.AddScheduleButton, "AddScheduleButton");
            this.AddScheduleButton.Name = "AddScheduleButton";
            this.AddScheduleButton.UseVisualStyleBackColor = true;
            this.AddScheduleButton.Click += new System.EventHandler(this.AddScheduleButton_Click);
            // 
            // EditFiltersAndMatchersButton
            // 
            resources.ApplyResources(this.EditFiltersAndMatchersButton, "EditFiltersAndMatchersButton");
            this.EditFiltersAndMatchersButton.Name = "EditFiltersAndMatchersButton";
            this.EditFiltersAndMatchersButton.UseVisualStyleBackColor = true;
            this.EditFiltersAndMatchersButton.Click += new System.EventHandler(this.EditFiltersAndMatchers_Click);
            // 
            // MoveRightBrowseButton
            // 
            resources.ApplyResources(this.MoveRightBrowseButton, "MoveRightBrowseButton");
            this.MoveRightBrowseButton.Name = "MoveRightBrowseButton";
            this.MoveRightBrowseButton.UseVisualStyleBackColor = true;
            this.MoveRightBrowseButton.Click += new System.EventHandler(this.BrowseRightPath);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rightMoveLocationLb
            // 
            resources.ApplyResources(this.rightMoveLocationLb, "rightMoveLocationLb");
            this.rightMoveLocationLb.AutoEllipsis = true;
            this.rightMoveLocationLb.Name = "rightMoveLocationLb";
            // 
            // RemoveTransferLogsLabel
            // 
            resources.ApplyResources(this.RemoveTransferLogsLabel, "RemoveTransferLogsLabel");
            this.RemoveTransferLogsLabel.Name = "RemoveTransferLogsLabel";
            // 
            // RemoveTransferLogsLabel2
            // 
            resources.ApplyResources(this.RemoveTransferLogsLabel2, "RemoveTransferLogsLabel2");
            this.RemoveTransferLogsLabel2.Name = "RemoveTransferLogsLabel2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // leftMoveLocationLb
            // 
            resources.ApplyResources(this.leftMoveLocationLb, "leftMoveLocationLb");
            this.leftMoveLocationLb.AutoEllipsis = true;
            this.leftMoveLocationLb.Name = "leftMoveLocationLb";
            // 
            // CleanUpRuleOfRight
            // 
            this.CleanUpRuleOfRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CleanUpRuleOfRight.FormattingEnabled = true;
            resources.ApplyResources(this.CleanUpRuleOfRight, "CleanUpRuleOfRight");
            this.CleanUpRuleOfRight.Name = "CleanUpRuleOfRight";
            this.CleanUpRuleOfRight.SelectedIndexChanged += new System.EventHandler(this.ChangedCleanUpRuleOfRight_SelectedIndexChanged);
            // 
            // CleanUpRuleOfLeft
            // 
            this.CleanUpRuleOfLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CleanUpRuleOfLeft.FormattingEnabled = true;
            resources.ApplyResources(this.CleanUpRuleOfLeft, "CleanUpRuleOfLeft");
            this.CleanUpRuleOfLeft.Name = "CleanUpRuleOfLeft";
            this.CleanUpRuleOfLeft.SelectedIndexChanged += new System.EventHandler(this.ChangedCleanUpRuleOfLeft_SelectedIndexChanged);
            // 
            // TurnOffCheckBox
            // 
            resources.ApplyResources(this.TurnOffCheckBox, "TurnOffCheckBox");
            this.TurnOffCheckBox.Name = "TurnOffCheckBox";
            this.TurnOffCheckBox.UseVisualStyleBackColor = true;
            // 
            // CleanUpLeftCheckBox
            // 
            resources.ApplyResources(this.CleanUpLeftCheckBox, "CleanUpLeftCheckBox");
            this.CleanUpLeftCheckBox.Name = "CleanUpLeftCheckBox";
            this.CleanUpLeftCheckBox.UseVisualStyleBackColor = true;
            this.CleanUpLeftCheckBox.CheckedChanged += new System.EventHandler(this.CleanUpLeftCheckBoxEventHandler);
            // 
            // DeleteUniqueFromLeft
            // 
            this.DeleteUniqueFromLeft.AutoEllipsis = true;
            resources.ApplyResources(this.DeleteUniqueFromLeft, "DeleteUniqueFromLeft");
            this.DeleteUniqueFromLeft.Name = "DeleteUniqueFromLeft";
            this.DeleteUniqueFromLeft.UseVisualStyleBackColor = true;
            this.DeleteUniqueFromLeft.CheckedChanged += new System.EventHandler(this.DeleteUniqueFromLeftCheckBoxEventHandler);
            // 
            // DeleteUniqueFromRight
            // 
            this.DeleteUniqueFromRight.AutoEllipsis = true;
            resources.ApplyResources(this.DeleteUniqueFromRight, "DeleteUniqueFromRight");
            this.DeleteUniqueFromRight.Name = "DeleteUniqueFromRight";
            this.DeleteUniqueFromRight.UseVisualStyleBackColor = true;
            this.DeleteUniqueFromRight.CheckedChanged += new System.EventHandler(this.DeleteUniqueFromRightCheckBoxEventHandler);
            // 
            // UploadNewerFromLeftCheckBox
            // 
            this.UploadNewerFromLeftCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.UploadNewerFromLeftCheckBox, "UploadNewerFromLeftCheckBox");
            this.UploadNewerFromLeftCheckBox.Name = "UploadNewerFromLeftCheckBox";
            this.UploadNewerFromLeftCheckBox.UseVisualStyleBackColor = true;
            this.UploadNewerFromLeftCheckBox.CheckedChanged += new System.EventHandler(this.UploadNewerFromLeftCheckBoxEventHandler);
            // 
            // UploadNewerFromRightCheckBox
            // 
            this.UploadNewerFromRightCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.UploadNewerFromRightCheckBox, "UploadNewerFromRightCheckBox");
            this.UploadNewerFromRightCheckBox.Name = "UploadNewerFromRightCheckBox";
            this.UploadNewerFromRightCheckBox.UseVisualStyleBackColor = true;
            this.UploadNewerFromRightCheckBox.CheckedChanged += new System.EventHandler(this.UploadNewerFromRightCheckBoxEventHandler);
            // 
            // CleanUpRightCheckBox
            // 
            resources.ApplyResources(this.CleanUpRightCheckBox, "CleanUpRightCheckBox");
            this.CleanUpRightCheckBox.Name = "CleanUpRightCheckBox";
            this.CleanUpRightCheckBox.UseVisualStyleBackColor = true;
            this.CleanUpRightCheckBox.CheckedChanged += new System.EventHandler(this.CleanUpRightCheckBoxEventHandler);
            // 
            // TwoWaySyncCheckBox
            // 
            this.TwoWaySyncCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.TwoWaySyncCheckBox, "TwoWaySyncCheckBox");
            this.TwoWaySyncCheckBox.Name = "TwoWaySyncCheckBox";
            this.TwoWaySyncCheckBox.UseVisualStyleBackColor = true;
            this.TwoWaySyncCheckBox.CheckedChanged += new System.EventHandler(this.TwoWaySyncCheckBoxEventHandler);
            // 
            // groupLine1
            // 
            resources.ApplyResources(this.groupLine1, "groupLine1");
            this.groupLine1.CustomXmlPath = null;
            this.groupLine1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine1.Name = "groupLine1";
            this.groupLine1.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Light;
            // 
            // groupLine2
            // 
            resources.ApplyResources(this.groupLine2, "groupLine2");
            this.groupLine2.CustomXmlPath = null;
            this.groupLine2.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine2.Name = "groupLine2";
            this.groupLine2.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Light;
            // 
            // groupLine5
            // 
            resources.ApplyResources(this.groupLine5, "groupLine5");
            this.groupLine5.CustomXmlPath = null;
            this.groupLine5.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine5.Name = "groupLine5";
            this.groupLine5.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Light;
            // 
            // CleanUpRule
            // 
            resources.ApplyResources(this.CleanUpRule, "CleanUpRule");
            this.CleanUpRule.Name = "CleanUpRule";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // automatedProfileErrorProvider
            // 
            this.automatedProfileErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.automatedProfileErrorProvider.ContainerControl = this;
            // 
            // SaveTransferReportCheckBox
            // 
            resources.ApplyResources(this.SaveTransferReportCheckBox, "SaveTransferReportCheckBox");
            this.SaveTransferReportCheckBox.Name = "SaveTransferReportCheckBox";
            this.SaveTransferReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // FileConflictComboBox
            // 
            this.FileConflictComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FileConflictComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.FileConflictComboBox, "FileConflictComboBox");
            this.FileConflictComboBox.Name = "FileConflictComboBox";
            this.FileConflictComboBox.SelectedConflictResolution = FtpTransferCore.TransferRequest.FileConflictResolution.Ask;
            // 
            // FolderConflictComboBox
            // 
            this.FolderConflictComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FolderConflictComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.FolderConflictComboBox, "FolderConflictComboBox");
            this.FolderConflictComboBox.Name = "FolderConflictComboBox";
            this.FolderConflictComboBox.SelectedConflictResolution = FtpTransferCore.TransferRequest.FolderConflictResolution.Ask;
            // 
            // AutomatedProfileSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.SaveTransferReportCheckBox);
            this.Controls.Add(this.groupLine3);
            this.Controls.Add(this.groupLine4);
            this.Controls.Add(this.MoveRightBrowseButton);
            this.Controls.Add(this.ReportSettingsButton);
            this.Controls.Add(this.AddScheduleButton);
            this.Controls.Add(this.EditFiltersAndMatchersButton);
            this.Controls.Add(this.MoveLeftBrowseButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rightMoveLocationLb);
            this.Controls.Add(this.RemoveTransferLogsLabel);
            this.Controls.Add(this.RemoveTransferLogsLabel2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.leftMoveLocationLb);
            this.Controls.Add(this.CleanUpRuleOfRight);
            this.Controls.Add(this.FolderConflictComboBox);
            this.Controls.Add(this.FileConflictComboBox);
            this.Controls.Add(this.CleanUpRuleOfLeft);
            this.Controls.Add(this.TurnOffCheckBox);
            this.Controls.Add(this.DeleteUniqueFromLeft);
            this.Controls.Add(this.DeleteUniqueFromRight);
            this.Controls.Add(this.TwoWaySyncCheckBox);
            this.Controls.Add(this.CleanUpRightCheckBox);
            this.Controls.Add(this.UploadNewerFromRightCheckBox);
            this.Controls.Add(this.CleanUpLeftCheckBox);
            this.Controls.Add(this.UploadNewerFromLeftCheckBox);
            this.Controls.Add(this.groupLine1);
            this.Controls.Add(this.groupLine2);
            this.Controls.Add(this.groupLine5);
            this.Controls.Add(this.CleanUpRule);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "AutomatedProfileSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.automatedProfileErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DSUtilities.Controls.GroupLine groupLine1;
        private DSUtilities.Controls.GroupLine groupLine2;
        private DSUtilities.Controls.GroupLine groupLine5;
    }
}
