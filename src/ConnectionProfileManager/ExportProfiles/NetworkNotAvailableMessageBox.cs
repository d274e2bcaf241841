/*
 * A themed dialog with an information icon and a heading, message and layout that all come from
 * resources. Its OK and Cancel buttons close it with DialogResult.OK or DialogResult.Cancel, and
 * they are also its accept and cancel buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DSUtilities.Templates;
using System.ComponentModel;

namespace ConnectionProfileManager.ExportProfiles
{
  public sealed class NetworkNotAvailableMessageBox : ThemedFormTemplate
  {
    private IContainer components;
    private Button auxButtonOk;
    private Label lblMessage;
    private PictureBox pctWarningIcon;
    private Button auxButtonCancel;

    public NetworkNotAvailableMessageBox()
    {
      InitializeComponent();
      // This runs after InitializeComponent, so it replaces any image the resources gave the
      // picture box.
      pctWarningIcon.BackgroundImage = SystemIcons.Information.ToBitmap();
    }

    private void NetworkNotAvailableMessageBox_Load(object sender, EventArgs e)
    {
      // The dialog opens with focus on the OK button.
      auxButtonOk.Select();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkNotAvailableMessageBox));
      this.auxButtonOk = new System.Windows.Forms.Button();
      this.lblMessage = new System.Windows.Forms.Label();
      this.pctWarningIcon = new System.Windows.Forms.PictureBox();
      this.auxButtonCancel = new System.Windows.Forms.Button();
      this.pnlCommandArea.SuspendLayout();
      this.pnlControlArea.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctWarningIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // lblHeading
      // 
      resources.ApplyResources(this.lblHeading, "lblHeading");
      // 
      // pnlCommandArea
      // 
      this.pnlCommandArea.Controls.Add(this.auxButtonCancel);
      this.pnlCommandArea.Controls.Add(this.auxButtonOk);
      resources.ApplyResources(this.pnlCommandArea, "pnlCommandArea");
      // 
      // pnlControlArea
      // 
      this.pnlControlArea.Controls.Add(this.lblMessage);
      this.pnlControlArea.Controls.Add(this.pctWarningIcon);
      resources.ApplyResources(this.pnlControlArea, "pnlControlArea");
      this.pnlControlArea.Controls.SetChildIndex(this.lblHeading, 0);
      this.pnlControlArea.Controls.SetChildIndex(this.pctWarningIcon, 0);
      this.pnlControlArea.Controls.SetChildIndex(this.lblMessage, 0);
      // 
      // auxButtonOk
      // 
      resources.ApplyResources(this.auxButtonOk, "auxButtonOk");
      this.auxButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.auxButtonOk.Name = "auxButtonOk";
      this.auxButtonOk.UseVisualStyleBackColor = true;
      // 
      // lblMessage
      // 
      resources.ApplyResources(this.lblMessage, "lblMessage");
      this.lblMessage.Name = "lblMessage";
      // 
      // pctWarningIcon
      // 
      resources.ApplyResources(this.pctWarningIcon, "pctWarningIcon");
      this.pctWarningIcon.Name = "pctWarningIcon";
      this.pctWarningIcon.TabStop = false;
      // 
      // auxButtonCancel
      // 
      resources.ApplyResources(this.auxButtonCancel, "auxButtonCancel");
      this.auxButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.auxButtonCancel.Name = "auxButtonCancel";
      this.auxButtonCancel.UseVisualStyleBackColor = true;
      // 
      // NetworkNotAvailableMessageBox
      // 
      this.AcceptButton = this.auxButtonOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.auxButtonCancel;
      this.Name = "NetworkNotAvailableMessageBox";
      this.Load += new System.EventHandler(this.NetworkNotAvailableMessageBox_Load);
      this.pnlCommandArea.ResumeLayout(false);
      this.pnlControlArea.ResumeLayout(false);
      this.pnlControlArea.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctWarningIcon)).EndInit();
      this.ResumeLayout(false);

    }

  }
}
