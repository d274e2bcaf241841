namespace ConnectionProfileManager.CreateConnectionProfile {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DSUtilities.Controls;

    sealed partial class PcToPcConnectionPage {

        private IContainer components = null;
        private PictureBox titlePictureBox;
        private PictureBox topSeparationPictureBox;
        private Label info1Label;
        private Label info2Label;
        private GroupLine topSeparationLine;
        private LocalFolderSettingsViews.LocalFolderSettingsView destinationLocalFolderSettingsControl;
        private LocalFolderSettingsViews.LocalFolderSettingsView sourceLocalFolderSettingsControl;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(PcToPcConnectionPage));
            this.info1Label = new Label();
            this.info2Label = new Label();
            this.titlePictureBox = new PictureBox();
            this.topSeparationPictureBox = new PictureBox();
            this.topSeparationLine = new GroupLine();
            this.destinationLocalFolderSettingsControl = new LocalFolderSettingsViews.LocalFolderSettingsView();
            this.sourceLocalFolderSettingsControl = new LocalFolderSettingsViews.LocalFolderSettingsView();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topSeparationPictureBox)).BeginInit();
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
            this.topSeparationLine.LineColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.topSeparationLine, "topSeparationLine");
            this.topSeparationLine.Name = "topSeparationLine";
            this.topSeparationLine.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Light;
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.Image = (Image)global::Properties.ImageResources.ResourceBitmap07;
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
            // destinationLocalFolderSettingsControl
            // 
            this.destinationLocalFolderSettingsControl.BackColor = System.Drawing.Color.Transparent;
            this.destinationLocalFolderSettingsControl.BrowseButtonText = resources.GetString("destinationLocalFolderSettingsControl.BrowseButtonText");
            this.destinationLocalFolderSettingsControl.FolderLabelText = resources.GetString("destinationLocalFolderSettingsControl.FolderLabelText");
            this.destinationLocalFolderSettingsControl.FolderPath = "";
            this.destinationLocalFolderSettingsControl.IsSource = false;
            resources.ApplyResources(this.destinationLocalFolderSettingsControl, "destinationLocalFolderSettingsControl");
            this.destinationLocalFolderSettingsControl.Name = "destinationLocalFolderSettingsControl";
            // 
            // sourceLocalFolderSettingsControl
            // 
            this.sourceLocalFolderSettingsControl.BackColor = System.Drawing.Color.Transparent;
            this.sourceLocalFolderSettingsControl.BrowseButtonText = resources.GetString("sourceLocalFolderSettingsControl.BrowseButtonText");
            this.sourceLocalFolderSettingsControl.FolderLabelText = resources.GetString("sourceLocalFolderSettingsControl.FolderLabelText");
            this.sourceLocalFolderSettingsControl.FolderPath = "";
            this.sourceLocalFolderSettingsControl.IsSource = true;
            resources.ApplyResources(this.sourceLocalFolderSettingsControl, "sourceLocalFolderSettingsControl");
            this.sourceLocalFolderSettingsControl.Name = "sourceLocalFolderSettingsControl";
            // 
            // PcToPcConnectionPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.destinationLocalFolderSettingsControl);
            this.Controls.Add(this.sourceLocalFolderSettingsControl);
            this.Controls.Add(this.topSeparationLine);
            this.Controls.Add(this.topSeparationPictureBox);
            this.Controls.Add(this.titlePictureBox);
            this.Controls.Add(this.info1Label);
            this.Controls.Add(this.info2Label);
            this.Name = "PcToPcConnectionPage";
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topSeparationPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
