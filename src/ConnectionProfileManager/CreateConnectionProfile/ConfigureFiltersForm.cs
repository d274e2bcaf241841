/*
 * A modal dialog for choosing connection, transfer and security filter options for a profile
 * between two clients. Each section's checkbox enables or disables its group of controls. Two
 * combo boxes show or hide dependent inputs. Two list views collect names taken from one shared
 * combo box, and no name may appear in both lists. The caller sets LeftClientName and
 * RightClientName, and the Shown handler copies them into labels. OK runs validation that marks
 * the first bad field through one ErrorProvider and closes with DialogResult.OK only when it
 * passes, while Cancel closes at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DSUtilities;
using DSUtilities.Templates;
using Localization;
using Properties;
using Resources;

namespace ConnectionProfileManager.CreateConnectionProfile
{
    /// <summary>
    /// Builds on ThemedFormTemplate, whose pnlCommandArea, pnlControlArea and lblHeading are laid
    /// out by InitializeComponent; every other control is declared in the Data Members region.
    /// </summary>
    public class ConfigureFiltersForm : ThemedFormTemplate
    {
        #region Properties
        /// <summary>
        /// Can be set from outside but is read only by SetLabelNames, so a value set after the form
        /// is shown does not reach the label until SetLabelNames runs again.
        /// </summary>
        public string LeftClientName { private get; set; }
        public string RightClientName { private get; set; }
        #endregion

        #region Constructors

        public ConfigureFiltersForm()
        {
            // Must run first, because SetControlState indexes combo boxes that InitializeComponent
            // creates and fills.
            InitializeComponent();
            SetControlState();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the control state.
        /// </summary>
        private void SetControlState()
        {
            // Picks the first entry of each combo. cmbConnectionPersistence and
            // cmbConnectionFailureMode have SelectedIndexChanged handlers, so this also sets the
            // starting visibility: persistence index 0 hides the thread-abort seconds input and
            // its label, and failure mode index 0 shows the retry count controls.
            cmbTransferSpeed.SelectedIndex = cmbConnectionPersistence.SelectedIndex = cmbConnectionFailureSeverityLevel.SelectedIndex
                = cmbConnectionFailureMode.SelectedIndex = cmbTransferFailureSeverityLevel.SelectedIndex
                = cmbIntervalBetweenRetry.SelectedIndex = 0;
            // Index 1 is the second of the three entries both of these combos hold.
            cmbRetryDelay.SelectedIndex = cmbRetryCount.SelectedIndex = 1;
        }

        /// <summary>
        /// Sets the label names.
        /// </summary>
        public void SetLabelNames()
        {
            // Called from the Shown handler, and public so a caller can refresh the labels after
            // changing the names.
            lblLeftDependent.Text = LeftClientName;
            lblRightDependent.Text = RightClientName;
        }

        #region Connection Policy

        /// <summary>
        /// Handles the CheckedChanged event of the chkDependentConnection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void ChkDependentConnection_CheckedChanged(object sender, EventArgs e)
        {
            // The picture, label and button for each side are enabled together, matching their
            // all-disabled starting state in InitializeComponent.
            bool isChecked = chkDependentConnection.Checked;

            picLeftDependent.Enabled = isChecked;
            lblLeftDependent.Enabled = isChecked;
            btnLeftDependent.Enabled = isChecked;
            picRightDependent.Enabled = isChecked;
            lblRightDependent.Enabled = isChecked;
            btnRightDependent.Enabled = isChecked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the ChkClientOptions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void ChkClientOptions_CheckedChanged(object sender, EventArgs e)
        {
            // cmbConnectionPersistence is toggled here but the thread-abort seconds input it
            // reveals is not, so that input is governed only by visibility.
            bool isChecked = chkClientOptions.Checked;

            cmbTransferSpeed.Enabled = isChecked;
            lblTransferSpeed.Enabled = isChecked;
            cmbConnectionPersistence.Enabled = isChecked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkServerOptions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void ChkServerOptions_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = chkServerOptions.Checked;

            // lblRetryCount, numRetryCount and cmbRetryCount are enabled here, but their
            // visibility belongs to CmbConnectionFailureMode_SelectedIndexChanged, so they can be
            // enabled yet hidden.
            cmbConnectionFailureSeverityLevel.Enabled = isChecked;
            lblConnectionFailureMode.Enabled = isChecked;
            cmbConnectionFailureMode.Enabled = isChecked;
            numRetryDelayMilliSeconds.Enabled = isChecked;
            cmbRetryDelay.Enabled = isChecked;
            lblRetryCount.Enabled = isChecked;
            numRetryCount.Enabled = isChecked;
            cmbRetryCount.Enabled = isChecked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkDataTransferOptions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void ChkDataTransferOptions_CheckedChanged(object sender, EventArgs e)
        {
            // Clears any error icon first. SetErrorProvider checks this text box only while the
            // box is ticked, so an error left by a failed OK would otherwise stay on a field that
            // is no longer validated.
            ResetTextBoxEmptyERP(txtEncryptionDataFiles);

            bool isChecked = chkDataTransferOptions.Checked;
            cmbTransferFailureSeverityLevel.Enabled = isChecked;
            cmbIntervalBetweenRetry.Enabled = isChecked;
            lblTransferFailureSeverityLevel.Enabled = isChecked;
            txtEncryptionDataFiles.Enabled = isChecked;
        }

        #endregion

        /// <summary>
        /// Clears the error shown for the specified control.
        /// </summary>
        /// <param name="control">The control.</param>
        void ResetTextBoxEmptyERP(Control control)
        {
            // Passing an empty message to SetError removes the error icon for that control.
            errConnection.SetError(control, string.Empty);
        }

        #region Security Policy

        /// <summary>
        /// Handles the CheckedChanged event of the chkAuthenticityCheck control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void ChkAuthenticityCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Same reason as in ChkDataTransferOptions_CheckedChanged: this combo is validated
            // only while chkAuthenticityCheck is ticked.
            ResetTextBoxEmptyERP(cmbAuthenticationEncryptionLevel);

            // This one checkbox governs both lists, the shared name combo and both Add buttons.
            bool isChecked = chkAuthenticityCheck.Checked;
            lblSensitiveDataEncryption.Enabled = isChecked;
            lstDataEncryption.Enabled = isChecked;
            lblDataFilesEncryption.Enabled = isChecked;
            cmbAuthenticationEncryptionLevel.Enabled = isChecked;
            lstAuthenticationEncryption.Enabled = isChecked;
            btnEncryptionDirectoryAdd.Enabled = isChecked;
            btnEncryptionFileAdd.Enabled = isChecked;
            lblAuthenticationEncryption.Enabled = isChecked;
        }

        #endregion

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbConnectionFailureMode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void CmbConnectionFailureMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the only failure mode that shows the retry count controls, and indices 1
            // to 3 hide them. Visibility is set apart from Enabled, which chkServerOptions
            // controls.
            bool isAutomatic = cmbConnectionFailureMode.SelectedIndex == 0;

            lblRetryCount.Visible = isAutomatic;
            numRetryCount.Visible = isAutomatic;
            cmbRetryCount.Visible = isAutomatic;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbConnectionPersistence control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void CmbConnectionPersistence_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The inverse test: index 0 hides the seconds input, and indices 1 and 2 show it.
            bool isMaintained = cmbConnectionPersistence.SelectedIndex != 0;
            numThreadAbortSeconds.Visible = isMaintained;
            lblThreadAbortSeconds.Visible = isMaintained;
        }

        /// <summary>
        /// Handles the Click event of the btnEncryptionDirectoryAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void BtnEncryptionDirectoryAdd_Click(object sender, EventArgs e)
        {
            // The combo is editable, so Text may be typed rather than picked from its list.
            if (cmbAuthenticationEncryptionLevel.Text == string.Empty)
                return;

            string directoryName = cmbAuthenticationEncryptionLevel.Text;
            // Checks both lists so a name sits in at most one of them. ListView key lookup ignores
            // case, so a name that differs from an existing key only in case is also rejected.
            if (IsDataDirectoryExists(directoryName) || IsAuthenticityDirectoryExists(directoryName))
                return;

            // The name serves as both key and display text, which the ContainsKey lookups rely on;
            // -1 means no image.
            lstDataEncryption.Items.Add(directoryName, directoryName, -1);
        }

        /// <summary>
        /// Determines whether [is data directory exists] [the specified directory name].
        /// </summary>
        /// <param name="directoryName">Name of the directory.</param>
        /// <returns></returns>
        bool IsDataDirectoryExists(string directoryName)
        {
            // Looks items up by key, which is the name passed when the item was added.
            return lstDataEncryption.Items.ContainsKey(directoryName);
        }

        /// <summary>
        /// Determines whether [is authenticity directory exists] [the specified directory name].
        /// </summary>
        /// <param name="directoryName">Name of the directory.</param>
        /// <returns></returns>
        bool IsAuthenticityDirectoryExists(string directoryName)
        {
            return lstAuthenticationEncryption.Items.ContainsKey(directoryName);
        }

        /// <summary>
        /// Handles the Click event of the btnEncryptionFileAdd control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void BtnEncryptionFileAdd_Click(object sender, EventArgs e)
        {
            // Mirrors BtnEncryptionDirectoryAdd_Click, with the same empty and cross-list
            // duplicate checks, except that the name goes to lstAuthenticationEncryption.
            if (cmbAuthenticationEncryptionLevel.Text == string.Empty)
                return;

            string fileName = cmbAuthenticationEncryptionLevel.Text;
            if (IsDataDirectoryExists(fileName) || IsAuthenticityDirectoryExists(fileName))
                return;
            lstAuthenticationEncryption.Items.Add(fileName, fileName, -1);
        }

        /// <summary>
        /// Removes the selected items from the data encryption list.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void BtnEncryptionAuthenticationDelete_Click(object sender, EventArgs e)
        {
            // Wired to mnsRemove, the context menu item on lstDataEncryption; nothing happens when
            // no item is selected.
            if (lstDataEncryption.SelectedIndices.Count <= 0)
                return;

            foreach (ListViewItem encryptionItem in lstDataEncryption.SelectedItems)
                lstDataEncryption.Items.Remove(encryptionItem);
        }

        /// <summary>
        /// Removes the selected items from the authentication encryption list.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void BtnEncryptionDecryptionDelete_Click(object sender, EventArgs e)
        {
            // Wired to tlsRemove, the context menu item on lstAuthenticationEncryption.
            if (lstAuthenticationEncryption.SelectedIndices.Count <= 0)
                return;

            foreach (ListViewItem encryptionItem in lstAuthenticationEncryption.SelectedItems)
                lstAuthenticationEncryption.Items.Remove(encryptionItem);
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void BtnOk_Click(object sender, EventArgs e)
        {
            // On failure the form stays open with the error icon showing on the offending field.
            if (!SetErrorProvider())
                return;

            // Setting DialogResult on a modally shown form closes it. This is the only path to OK,
            // and the Enter key reaches it too because btnOK is the AcceptButton.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Validates the input and shows an error on the first invalid control.
        /// </summary>
        /// <returns><c>true</c> if the input is valid; otherwise <c>false</c>.</returns>
        bool SetErrorProvider()
        {
            // Both fields are checked in this order, and only the first failure gets an error, so
            // a bad second field shows up only after the first is corrected. Both the empty check
            // and the special-character check apply only when the field's checkbox is ticked, so a
            // disabled, unticked field never blocks saving.
            if (chkDataTransferOptions.Checked && (string.IsNullOrEmpty(txtEncryptionDataFiles.Text) ||
                RegularExpressionValidator.IsFileNameContainsSpecialCharacters(txtEncryptionDataFiles.Text)))
            {
                // The icon stays until ResetErrorProvider runs on TextChanged or
                // chkDataTransferOptions is toggled.
                this.errConnection.SetError(txtEncryptionDataFiles, LocalizedStrings.InvalidDataFilesEncryptionError());
                return false;
            }

            // Same rule as above, both checks depending on chkAuthenticityCheck.
            if (chkAuthenticityCheck.Checked && (string.IsNullOrEmpty(cmbAuthenticationEncryptionLevel.Text) ||
                RegularExpressionValidator.IsFileNameContainsSpecialCharacters(cmbAuthenticationEncryptionLevel.Text)))
            {
                // Only picking a list entry fires SelectedIndexChanged, which clears this error.
                // Typing alone does not, so the icon remains until an entry is chosen or
                // chkAuthenticityCheck changes.
                this.errConnection.SetError(cmbAuthenticationEncryptionLevel, LocalizedStrings.InvalidAuthenticationEncryptionLevelError());
                return false;
            }

            // A form with both checkboxes unticked always reaches this point and passes.
            return true;

        }

        /// <summary>
        /// Resets the error provider.
        /// </summary>
        /// <param name="ctrl">The sender.</param>
        /// <param name="e">The e.</param>
        void ResetErrorProvider(object ctrl, EventArgs e)
        {
            // Shared handler for txtEncryptionDataFiles.TextChanged and
            // cmbAuthenticationEncryptionLevel.SelectedIndexChanged; the cast requires the sender
            // to be a Control.
            ResetTextBoxEmptyERP((Control)ctrl);
        }

        /// <summary>
        /// Handles the Shown event of the form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void ConfigureFiltersForm_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than in the constructor because the client names are set after
            // construction.
            SetLabelNames();
        }

        #endregion

        #region Designer World

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider and both context menus, so disposing it releases
            // them along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while every control is created, placed and wired, then resumed at
        /// the end. Controls governed by a section checkbox start disabled to match the unticked
        /// boxes. numThreadAbortSeconds and its label start enabled because only their visibility
        /// is toggled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkClientOptions = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkDependentConnection = new System.Windows.Forms.CheckBox();
            this.groupLine1 = new DSUtilities.Controls.GroupLine();
            this.chkServerOptions = new System.Windows.Forms.CheckBox();
            this.chkDataTransferOptions = new System.Windows.Forms.CheckBox();
            this.chkAuthenticityCheck = new System.Windows.Forms.CheckBox();
            this.groupLine4 = new DSUtilities.Controls.GroupLine();
            this.groupLine6 = new DSUtilities.Controls.GroupLine();
            this.groupLine2 = new DSUtilities.Controls.GroupLine();
            this.cmbTransferSpeed = new DSUtilities.Controls.CueComboBox();
            this.numRetryCount = new System.Windows.Forms.NumericUpDown();
            this.cmbRetryDelay = new DSUtilities.Controls.CueComboBox();
            this.cmbRetryCount = new DSUtilities.Controls.CueComboBox();
            this.lblConnectionFailureMode = new System.Windows.Forms.Label();
            this.errConnection = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmbConnectionFailureSeverityLevel = new DSUtilities.Controls.CueComboBox();
            this.cmbConnectionPersistence = new DSUtilities.Controls.CueComboBox();
            this.cmbTransferFailureSeverityLevel = new DSUtilities.Controls.CueComboBox();
            this.lblTransferSpeed = new System.Windows.Forms.Label();
            this.numRetryDelayMilliSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblTransferFailureSeverityLevel = new System.Windows.Forms.Label();
            this.contextRemove = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblSensitiveDataEncryption = new System.Windows.Forms.Label();
            this.tlsRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.colAuthenticationEncryption = new System.Windows.Forms.ColumnHeader();
            this.lstAuthenticationEncryption = new System.Windows.Forms.ListView();
            this.mnsRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.contextRemoveDataEncryption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblLeftDependent = new System.Windows.Forms.Label();
            this.picLeftDependent = new System.Windows.Forms.PictureBox();
            this.picRightDependent = new System.Windows.Forms.PictureBox();
            this.groupLine7 = new DSUtilities.Controls.GroupLine();
            this.lblRightDependent = new System.Windows.Forms.Label();
            this.numThreadAbortSeconds = new System.Windows.Forms.NumericUpDown();
            this.cmbConnectionFailureMode = new DSUtilities.Controls.CueComboBox();
            this.cmbIntervalBetweenRetry = new DSUtilities.Controls.CueComboBox();
            this.lblRetryCount = new System.Windows.Forms.Label();
            this.txtEncryptionDataFiles = new DSUtilities.Controls.CueTextBox();
            this.cmbAuthenticationEncryptionLevel = new DSUtilities.Controls.CueComboBox();
            this.btnEncryptionDirectoryAdd = new System.Windows.Forms.Button();
            this.btnEncryptionFileAdd = new System.Windows.Forms.Button();
            this.lblAuthenticationEncryption = new System.Windows.Forms.Label();
            this.lblDataFilesEncryption = new System.Windows.Forms.Label();
            this.groupLine3 = new DSUtilities.Controls.GroupLine();
            this.btnLeftDependent = new System.Windows.Forms.Button();
            this.btnRightDependent = new System.Windows.Forms.Button();
            this.colDataEncryption = new System.Windows.Forms.ColumnHeader();
            this.lstDataEncryption = new System.Windows.Forms.ListView();
            this.lblThreadAbortSeconds = new System.Windows.Forms.Label();
            this.pnlCommandArea.SuspendLayout();
            this.pnlControlArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryDelayMilliSeconds)).BeginInit();
            this.contextRemoveDataEncryption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLeftDependent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRightDependent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numThreadAbortSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.Size = new System.Drawing.Size(339, 20);
            this.lblHeading.Text = StringPool.ReadString(453);
            // 
            // pnlCommandArea
            // 
            this.pnlCommandArea.Controls.Add(this.btnCancel);
            this.pnlCommandArea.Controls.Add(this.btnOK);
            this.pnlCommandArea.Location = new System.Drawing.Point(0, 604);
            this.pnlCommandArea.Size = new System.Drawing.Size(563, 44);
            // 
            // pnlControlArea
            // 
            this.pnlControlArea.AutoScroll = true;
            this.pnlControlArea.Controls.Add(this.groupLine7);
            this.pnlControlArea.Controls.Add(this.lblThreadAbortSeconds);
            this.pnlControlArea.Controls.Add(this.numThreadAbortSeconds);
            this.pnlControlArea.Controls.Add(this.picRightDependent);
            this.pnlControlArea.Controls.Add(this.lblRightDependent);
            this.pnlControlArea.Controls.Add(this.picLeftDependent);
            this.pnlControlArea.Controls.Add(this.lblLeftDependent);
            this.pnlControlArea.Controls.Add(this.lstAuthenticationEncryption);
            this.pnlControlArea.Controls.Add(this.lstDataEncryption);
            this.pnlControlArea.Controls.Add(this.btnRightDependent);
            this.pnlControlArea.Controls.Add(this.btnLeftDependent);
            this.pnlControlArea.Controls.Add(this.groupLine3);
            this.pnlControlArea.Controls.Add(this.lblDataFilesEncryption);
            this.pnlControlArea.Controls.Add(this.lblAuthenticationEncryption);
            this.pnlControlArea.Controls.Add(this.btnEncryptionFileAdd);
            this.pnlControlArea.Controls.Add(this.btnEncryptionDirectoryAdd);
            this.pnlControlArea.Controls.Add(this.cmbAuthenticationEncryptionLevel);
            this.pnlControlArea.Controls.Add(this.lblSensitiveDataEncryption);
            this.pnlControlArea.Controls.Add(this.txtEncryptionDataFiles);
            this.pnlControlArea.Controls.Add(this.lblRetryCount);
            this.pnlControlArea.Controls.Add(this.cmbIntervalBetweenRetry);
            this.pnlControlArea.Controls.Add(this.cmbConnectionFailureMode);
            this.pnlControlArea.Controls.Add(this.lblTransferFailureSeverityLevel);
            this.pnlControlArea.Controls.Add(this.lblConnectionFailureMode);
            this.pnlControlArea.Controls.Add(this.cmbRetryCount);
            this.pnlControlArea.Controls.Add(this.cmbRetryDelay);
            this.pnlControlArea.Controls.Add(this.numRetryCount);
            this.pnlControlArea.Controls.Add(this.numRetryDelayMilliSeconds);
            this.pnlControlArea.Controls.Add(this.lblTransferSpeed);
            this.pnlControlArea.Controls.Add(this.cmbTransferFailureSeverityLevel);
            this.pnlControlArea.Controls.Add(this.cmbConnectionPersistence);
            this.pnlControlArea.Controls.Add(this.cmbConnectionFailureSeverityLevel);
            this.pnlControlArea.Controls.Add(this.cmbTransferSpeed);
            this.pnlControlArea.Controls.Add(this.groupLine2);
            this.pnlControlArea.Controls.Add(this.groupLine6);
            this.pnlControlArea.Controls.Add(this.groupLine4);
            this.pnlControlArea.Controls.Add(this.chkAuthenticityCheck);
            this.pnlControlArea.Controls.Add(this.chkDataTransferOptions);
            this.pnlControlArea.Controls.Add(this.chkServerOptions);
            this.pnlControlArea.Controls.Add(this.groupLine1);
            this.pnlControlArea.Controls.Add(this.chkDependentConnection);
            this.pnlControlArea.Controls.Add(this.label16);
            this.pnlControlArea.Controls.Add(this.chkClientOptions);
            this.pnlControlArea.Size = new System.Drawing.Size(563, 604);
            this.pnlControlArea.Controls.SetChildIndex(this.chkClientOptions, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.label16, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.chkDependentConnection, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.groupLine1, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.chkServerOptions, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.chkDataTransferOptions, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.chkAuthenticityCheck, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.groupLine4, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.groupLine6, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.groupLine2, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbTransferSpeed, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbConnectionFailureSeverityLevel, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbConnectionPersistence, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbTransferFailureSeverityLevel, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblTransferSpeed, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.numRetryDelayMilliSeconds, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.numRetryCount, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbRetryDelay, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbRetryCount, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblConnectionFailureMode, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblTransferFailureSeverityLevel, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbConnectionFailureMode, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbIntervalBetweenRetry, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblRetryCount, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.txtEncryptionDataFiles, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblSensitiveDataEncryption, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.cmbAuthenticationEncryptionLevel, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.btnEncryptionDirectoryAdd, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.btnEncryptionFileAdd, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblAuthenticationEncryption, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblDataFilesEncryption, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.groupLine3, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.btnLeftDependent, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.btnRightDependent, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lstDataEncryption, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lstAuthenticationEncryption, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblLeftDependent, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.picLeftDependent, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblRightDependent, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.picRightDependent, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.numThreadAbortSeconds, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblThreadAbortSeconds, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.groupLine7, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblHeading, 0);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(396, 11);
            this.btnOK.Name = StringPool.ReadString(556);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = StringPool.ReadString(567);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(477, 11);
            this.btnCancel.Name = StringPool.ReadString(572);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = StringPool.ReadString(591);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkClientOptions
            // 
            this.chkClientOptions.AutoSize = true;
            this.chkClientOptions.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClientOptions.Location = new System.Drawing.Point(11, 188);
            this.chkClientOptions.Name = StringPool.ReadString(645);
            this.chkClientOptions.Size = new System.Drawing.Size(122, 19);
            this.chkClientOptions.TabIndex = 9;
            this.chkClientOptions.Text = StringPool.ReadString(684);
            this.chkClientOptions.UseVisualStyleBackColor = true;
            this.chkClientOptions.CheckedChanged += new System.EventHandler(this.ChkClientOptions_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(9, 43);
            this.label16.MaximumSize = new System.Drawing.Size(500, 40);
            this.label16.Name = StringPool.ReadString(719);
            this.label16.Size = new System.Drawing.Size(486, 30);
            this.label16.TabIndex = 1;
            this.label16.Text = StringPool.ReadString(758);
            // 
            // chkDependentConnection
            // 
            this.chkDependentConnection.AutoSize = true;
            this.chkDependentConnection.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDependentConnection.Location = new System.Drawing.Point(11, 85);
            this.chkDependentConnection.Name = StringPool.ReadString(1138);
            this.chkDependentConnection.Size = new System.Drawing.Size(159, 19);
            this.chkDependentConnection.TabIndex = 2;
            this.chkDependentConnection.Text = StringPool.ReadString(1169);
            this.chkDependentConnection.UseVisualStyleBackColor = true;
            this.chkDependentConnection.CheckedChanged += new System.EventHandler(this.ChkDependentConnection_CheckedChanged);
            // 
            // groupLine1
            // 
            this.groupLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLine1.CustomXmlPath = null;
            this.groupLine1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine1.Location = new System.Drawing.Point(131, 198);
            this.groupLine1.Name = StringPool.ReadString(1220);
            this.groupLine1.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.GRAY;
            this.groupLine1.Size = new System.Drawing.Size(421, 2);
            this.groupLine1.TabIndex = 10;
            // 
            // chkServerOptions
            // 
            this.chkServerOptions.AutoSize = true;
            this.chkServerOptions.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkServerOptions.Location = new System.Drawing.Point(11, 252);
            this.chkServerOptions.Name = StringPool.ReadString(1259);
            this.chkServerOptions.Size = new System.Drawing.Size(73, 19);
            this.chkServerOptions.TabIndex = 15;
            this.chkServerOptions.Text = StringPool.ReadString(1282);
            this.chkServerOptions.UseVisualStyleBackColor = true;
            this.chkServerOptions.CheckedChanged += new System.EventHandler(this.ChkServerOptions_CheckedChanged);
            // 
            // chkDataTransferOptions
            // 
            this.chkDataTransferOptions.AutoSize = true;
            this.chkDataTransferOptions.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDataTransferOptions.Location = new System.Drawing.Point(11, 316);
            this.chkDataTransferOptions.Name = StringPool.ReadString(1301);
            this.chkDataTransferOptions.Size = new System.Drawing.Size(83, 19);
            this.chkDataTransferOptions.TabIndex = 26;
            this.chkDataTransferOptions.Text = StringPool.ReadString(1324);
            this.chkDataTransferOptions.UseVisualStyleBackColor = true;
            this.chkDataTransferOptions.CheckedChanged += new System.EventHandler(this.ChkDataTransferOptions_CheckedChanged);
            // 
            // chkAuthenticityCheck
            // 
            this.chkAuthenticityCheck.AutoSize = true;
            this.chkAuthenticityCheck.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAuthenticityCheck.Location = new System.Drawing.Point(11, 408);
            this.chkAuthenticityCheck.Name = StringPool.ReadString(1343);
            this.chkAuthenticityCheck.Size = new System.Drawing.Size(75, 19);
            this.chkAuthenticityCheck.TabIndex = 33;
            this.chkAuthenticityCheck.Text = StringPool.ReadString(1366);
            this.chkAuthenticityCheck.UseVisualStyleBackColor = true;
            this.chkAuthenticityCheck.CheckedChanged += new System.EventHandler(this.ChkAuthenticityCheck_CheckedChanged);
            // 
            // groupLine4
            // 
            this.groupLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLine4.CustomXmlPath = null;
            this.groupLine4.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine4.Location = new System.Drawing.Point(82, 263);
            this.groupLine4.Name = StringPool.ReadString(1385);
            this.groupLine4.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.GRAY;
            this.groupLine4.Size = new System.Drawing.Size(470, 2);
            this.groupLine4.TabIndex = 16;
            // 
            // groupLine6
            // 
            this.groupLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLine6.CustomXmlPath = null;
            this.groupLine6.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine6.Location = new System.Drawing.Point(92, 327);
            this.groupLine6.Name = StringPool.ReadString(1408);
            this.groupLine6.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.GRAY;
            this.groupLine6.Size = new System.Drawing.Size(460, 2);
            this.groupLine6.TabIndex = 27;
            // 
            // groupLine2
            // 
            this.groupLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLine2.CustomXmlPath = null;
            this.groupLine2.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine2.Location = new System.Drawing.Point(84, 418);
            this.groupLine2.Name = StringPool.ReadString(1431);
            this.groupLine2.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.GRAY;
            this.groupLine2.Size = new System.Drawing.Size(468, 2);
            this.groupLine2.TabIndex = 34;
            // 
            // cmbTransferSpeed
            // 
            this.cmbTransferSpeed.CueBannerText = null;
            this.cmbTransferSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferSpeed.Enabled = false;
            this.cmbTransferSpeed.FormattingEnabled = true;
            this.cmbTransferSpeed.Items.AddRange(new object[] {
            StringPool.ReadString(1454),
            StringPool.ReadString(1469)});
            this.cmbTransferSpeed.Location = new System.Drawing.Point(30, 217);
            this.cmbTransferSpeed.Name = StringPool.ReadString(1484);
            this.cmbTransferSpeed.ShowCueBanner = false;
            this.cmbTransferSpeed.Size = new System.Drawing.Size(61, 21);
            this.cmbTransferSpeed.TabIndex = 12;
            // 
            // numRetryCount
            // 
            this.numRetryCount.Enabled = false;
            this.numRetryCount.Location = new System.Drawing.Point(381, 281);
            this.numRetryCount.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numRetryCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRetryCount.Name = StringPool.ReadString(1527);
            this.numRetryCount.Size = new System.Drawing.Size(50, 20);
            this.numRetryCount.TabIndex = 24;
            this.numRetryCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRetryCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbRetryDelay
            // 
            this.cmbRetryDelay.CueBannerText = null;
            this.cmbRetryDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetryDelay.Enabled = false;
            this.cmbRetryDelay.FormattingEnabled = true;
            this.cmbRetryDelay.Items.AddRange(new object[] {
            StringPool.ReadString(1570),
            StringPool.ReadString(1575),
            StringPool.ReadString(1580)});
            this.cmbRetryDelay.Location = new System.Drawing.Point(300, 281);
            this.cmbRetryDelay.Name = StringPool.ReadString(1585);
            this.cmbRetryDelay.ShowCueBanner = false;
            this.cmbRetryDelay.Size = new System.Drawing.Size(50, 21);
            this.cmbRetryDelay.TabIndex = 22;
            // 
            // cmbRetryCount
            // 
            this.cmbRetryCount.CueBannerText = null;
            this.cmbRetryCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetryCount.Enabled = false;
            this.cmbRetryCount.FormattingEnabled = true;
            this.cmbRetryCount.Items.AddRange(new object[] {
            StringPool.ReadString(1570),
            StringPool.ReadString(1575),
            StringPool.ReadString(1580)});
            this.cmbRetryCount.Location = new System.Drawing.Point(436, 281);
            this.cmbRetryCount.Name = StringPool.ReadString(1626);
            this.cmbRetryCount.ShowCueBanner = false;
            this.cmbRetryCount.Size = new System.Drawing.Size(50, 21);
            this.cmbRetryCount.TabIndex = 25;
            // 
            // lblConnectionFailureMode
            // 
            this.lblConnectionFailureMode.AutoSize = true;
            this.lblConnectionFailureMode.Enabled = false;
            this.lblConnectionFailureMode.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionFailureMode.Location = new System.Drawing.Point(94, 282);
            this.lblConnectionFailureMode.Name = StringPool.ReadString(1667);
            this.lblConnectionFailureMode.Size = new System.Drawing.Size(54, 15);
            this.lblConnectionFailureMode.TabIndex = 19;
            this.lblConnectionFailureMode.Text = StringPool.ReadString(1690);
            // 
            // errConnection
            // 
            this.errConnection.ContainerControl = this;
            // 
            // cmbConnectionFailureSeverityLevel
            // 
            this.cmbConnectionFailureSeverityLevel.CueBannerText = null;
            this.cmbConnectionFailureSeverityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionFailureSeverityLevel.Enabled = false;
            this.cmbConnectionFailureSeverityLevel.FormattingEnabled = true;
            this.cmbConnectionFailureSeverityLevel.Items.AddRange(new object[] {
            StringPool.ReadString(1454),
            StringPool.ReadString(1469)});
            this.cmbConnectionFailureSeverityLevel.Location = new System.Drawing.Point(30, 281);
            this.cmbConnectionFailureSeverityLevel.Name = StringPool.ReadString(1711);
            this.cmbConnectionFailureSeverityLevel.ShowCueBanner = false;
            this.cmbConnectionFailureSeverityLevel.Size = new System.Drawing.Size(61, 21);
            this.cmbConnectionFailureSeverityLevel.TabIndex = 18;
            // 
            // cmbConnectionPersistence
            // 
            this.cmbConnectionPersistence.CueBannerText = null;
            this.cmbConnectionPersistence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionPersistence.Enabled = false;
            this.cmbConnectionPersistence.FormattingEnabled = true;
            this.cmbConnectionPersistence.Items.AddRange(new object[] {
            StringPool.ReadString(1746),
            StringPool.ReadString(1757),
            StringPool.ReadString(1780)});
            this.cmbConnectionPersistence.Location = new System.Drawing.Point(226, 217);
            this.cmbConnectionPersistence.Name = StringPool.ReadString(1809);
            this.cmbConnectionPersistence.ShowCueBanner = false;
            this.cmbConnectionPersistence.Size = new System.Drawing.Size(94, 21);
            this.cmbConnectionPersistence.TabIndex = 14;
            this.cmbConnectionPersistence.SelectedIndexChanged += new System.EventHandler(this.CmbConnectionPersistence_SelectedIndexChanged);
            // 
            // cmbTransferFailureSeverityLevel
            // 
            this.cmbTransferFailureSeverityLevel.CueBannerText = null;
            this.cmbTransferFailureSeverityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferFailureSeverityLevel.Enabled = false;
            this.cmbTransferFailureSeverityLevel.FormattingEnabled = true;
            this.cmbTransferFailureSeverityLevel.Items.AddRange(new object[] {
            StringPool.ReadString(1454),
            StringPool.ReadString(1469)});
            this.cmbTransferFailureSeverityLevel.Location = new System.Drawing.Point(30, 345);
            this.cmbTransferFailureSeverityLevel.Name = StringPool.ReadString(1858);
            this.cmbTransferFailureSeverityLevel.ShowCueBanner = false;
            this.cmbTransferFailureSeverityLevel.Size = new System.Drawing.Size(61, 21);
            this.cmbTransferFailureSeverityLevel.TabIndex = 29;
            // 
            // lblTransferSpeed
            // 
            this.lblTransferSpeed.AutoSize = true;
            this.lblTransferSpeed.Enabled = false;
            this.lblTransferSpeed.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransferSpeed.Location = new System.Drawing.Point(93, 218);
            this.lblTransferSpeed.Name = StringPool.ReadString(1893);
            this.lblTransferSpeed.Size = new System.Drawing.Size(132, 15);
            this.lblTransferSpeed.TabIndex = 13;
            this.lblTransferSpeed.Text = StringPool.ReadString(1934);
            // 
            // numRetryDelayMilliSeconds
            // 
            this.numRetryDelayMilliSeconds.Enabled = false;
            this.numRetryDelayMilliSeconds.Location = new System.Drawing.Point(245, 281);
            this.numRetryDelayMilliSeconds.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numRetryDelayMilliSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRetryDelayMilliSeconds.Name = StringPool.ReadString(1981);
            this.numRetryDelayMilliSeconds.Size = new System.Drawing.Size(50, 20);
            this.numRetryDelayMilliSeconds.TabIndex = 21;
            this.numRetryDelayMilliSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRetryDelayMilliSeconds.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTransferFailureSeverityLevel
            // 
            this.lblTransferFailureSeverityLevel.AutoSize = true;
            this.lblTransferFailureSeverityLevel.Enabled = false;
            this.lblTransferFailureSeverityLevel.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransferFailureSeverityLevel.Location = new System.Drawing.Point(94, 348);
            this.lblTransferFailureSeverityLevel.Name = StringPool.ReadString(2024);
            this.lblTransferFailureSeverityLevel.Size = new System.Drawing.Size(64, 15);
            this.lblTransferFailureSeverityLevel.TabIndex = 30;
            this.lblTransferFailureSeverityLevel.Text = StringPool.ReadString(2071);
            // 
            // contextRemove
            // 
            this.contextRemove.Items.Add(this.tlsRemove);
            this.contextRemove.Name = StringPool.ReadString(2092);
            this.contextRemove.Size = new System.Drawing.Size(61, 4);
            // 
            // lblSensitiveDataEncryption
            // 
            this.lblSensitiveDataEncryption.AutoSize = true;
            this.lblSensitiveDataEncryption.Enabled = false;
            this.lblSensitiveDataEncryption.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensitiveDataEncryption.Location = new System.Drawing.Point(27, 434);
            this.lblSensitiveDataEncryption.Name = StringPool.ReadString(2115);
            this.lblSensitiveDataEncryption.Size = new System.Drawing.Size(334, 15);
            this.lblSensitiveDataEncryption.TabIndex = 35;
            this.lblSensitiveDataEncryption.Text = StringPool.ReadString(2164);
            // 
            // tlsRemove
            // 
            this.tlsRemove.Name = StringPool.ReadString(2287);
            this.tlsRemove.Size = new System.Drawing.Size(117, 22);
            this.tlsRemove.Text = StringPool.ReadString(2330);
            this.tlsRemove.Click += new System.EventHandler(this.BtnEncryptionDecryptionDelete_Click);
            // 
            // colAuthenticationEncryption
            // 
            this.colAuthenticationEncryption.Text = StringPool.ReadString(1469);
            this.colAuthenticationEncryption.Width = 127;
            // 
            // lstAuthenticationEncryption
            // 
            this.lstAuthenticationEncryption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAuthenticationEncryption});
            this.lstAuthenticationEncryption.ContextMenuStrip = this.contextRemove;
            this.lstAuthenticationEncryption.Enabled = false;
            this.lstAuthenticationEncryption.Location = new System.Drawing.Point(372, 454);
            this.lstAuthenticationEncryption.Name = StringPool.ReadString(2343);
            this.lstAuthenticationEncryption.Size = new System.Drawing.Size(129, 125);
            this.lstAuthenticationEncryption.TabIndex = 41;
            this.lstAuthenticationEncryption.UseCompatibleStateImageBehavior = false;
            this.lstAuthenticationEncryption.View = System.Windows.Forms.View.Details;
            // 
            // mnsRemove
            // 
            this.mnsRemove.Name = StringPool.ReadString(2364);
            this.mnsRemove.Size = new System.Drawing.Size(117, 22);
            this.mnsRemove.Text = StringPool.ReadString(2330);
            this.mnsRemove.Click += new System.EventHandler(this.BtnEncryptionAuthenticationDelete_Click);
            // 
            // contextRemoveDataEncryption
            // 
            this.contextRemoveDataEncryption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnsRemove});
            this.contextRemoveDataEncryption.Name = StringPool.ReadString(2407);
            this.contextRemoveDataEncryption.Size = new System.Drawing.Size(118, 26);
            // 
            // lblLeftDependent
            // 
            this.lblLeftDependent.AutoSize = true;
            this.lblLeftDependent.Enabled = false;
            this.lblLeftDependent.Font = new System.Drawing.Font(StringPool.ReadString(604), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftDependent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeftDependent.Location = new System.Drawing.Point(66, 119);
            this.lblLeftDependent.Name = StringPool.ReadString(2430);
            this.lblLeftDependent.Size = new System.Drawing.Size(57, 18);
            this.lblLeftDependent.TabIndex = 4;
            this.lblLeftDependent.Text = StringPool.ReadString(2469);
            // 
            // picLeftDependent
            // 
            this.picLeftDependent.Enabled = false;
            this.picLeftDependent.Image = ImageResources.ResourceBitmap07;
            this.picLeftDependent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picLeftDependent.Location = new System.Drawing.Point(30, 114);
            this.picLeftDependent.Name = StringPool.ReadString(2484);
            this.picLeftDependent.Size = new System.Drawing.Size(32, 32);
            this.picLeftDependent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLeftDependent.TabIndex = 40;
            this.picLeftDependent.TabStop = false;
            // 
            // picRightDependent
            // 
            this.picRightDependent.Enabled = false;
            this.picRightDependent.Image = ImageResources.ResourceBitmap04;
            this.picRightDependent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picRightDependent.Location = new System.Drawing.Point(294, 112);
            this.picRightDependent.Name = StringPool.ReadString(2513);
            this.picRightDependent.Size = new System.Drawing.Size(32, 32);
            this.picRightDependent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRightDependent.TabIndex = 40;
            this.picRightDependent.TabStop = false;
            // 
            // groupLine7
            // 
            this.groupLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLine7.CustomXmlPath = null;
            this.groupLine7.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine7.Location = new System.Drawing.Point(168, 95);
            this.groupLine7.Name = StringPool.ReadString(2542);
            this.groupLine7.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.GRAY;
            this.groupLine7.Size = new System.Drawing.Size(384, 2);
            this.groupLine7.TabIndex = 3;
            // 
            // lblRightDependent
            // 
            this.lblRightDependent.AutoSize = true;
            this.lblRightDependent.Enabled = false;
            this.lblRightDependent.Font = new System.Drawing.Font(StringPool.ReadString(604), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightDependent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRightDependent.Location = new System.Drawing.Point(331, 117);
            this.lblRightDependent.Name = StringPool.ReadString(2573);
            this.lblRightDependent.Size = new System.Drawing.Size(67, 18);
            this.lblRightDependent.TabIndex = 7;
            this.lblRightDependent.Text = StringPool.ReadString(2612);
            // 
            // numThreadAbortSeconds
            // 
            this.numThreadAbortSeconds.Location = new System.Drawing.Point(326, 219);
            this.numThreadAbortSeconds.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numThreadAbortSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numThreadAbortSeconds.Name = StringPool.ReadString(2627);
            this.numThreadAbortSeconds.Size = new System.Drawing.Size(50, 20);
            this.numThreadAbortSeconds.TabIndex = 43;
            this.numThreadAbortSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numThreadAbortSeconds.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbConnectionFailureMode
            // 
            this.cmbConnectionFailureMode.CueBannerText = null;
            this.cmbConnectionFailureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionFailureMode.Enabled = false;
            this.cmbConnectionFailureMode.FormattingEnabled = true;
            this.cmbConnectionFailureMode.Items.AddRange(new object[] {
            StringPool.ReadString(2650),
            StringPool.ReadString(2665),
            StringPool.ReadString(2690),
            StringPool.ReadString(2713)});
            this.cmbConnectionFailureMode.Location = new System.Drawing.Point(149, 281);
            this.cmbConnectionFailureMode.Name = StringPool.ReadString(2730);
            this.cmbConnectionFailureMode.ShowCueBanner = false;
            this.cmbConnectionFailureMode.Size = new System.Drawing.Size(91, 21);
            this.cmbConnectionFailureMode.TabIndex = 20;
            this.cmbConnectionFailureMode.SelectedIndexChanged += new System.EventHandler(this.CmbConnectionFailureMode_SelectedIndexChanged);
            // 
            // cmbIntervalBetweenRetry
            // 
            this.cmbIntervalBetweenRetry.CueBannerText = null;
            this.cmbIntervalBetweenRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalBetweenRetry.Enabled = false;
            this.cmbIntervalBetweenRetry.FormattingEnabled = true;
            this.cmbIntervalBetweenRetry.Items.AddRange(new object[] {
            StringPool.ReadString(2763),
            StringPool.ReadString(2792),
            StringPool.ReadString(2815),
            StringPool.ReadString(2836)});
            this.cmbIntervalBetweenRetry.Location = new System.Drawing.Point(159, 345);
            this.cmbIntervalBetweenRetry.Name = StringPool.ReadString(2879);
            this.cmbIntervalBetweenRetry.ShowCueBanner = false;
            this.cmbIntervalBetweenRetry.Size = new System.Drawing.Size(161, 21);
            this.cmbIntervalBetweenRetry.TabIndex = 31;
            // 
            // lblRetryCount
            // 
            this.lblRetryCount.AutoSize = true;
            this.lblRetryCount.Enabled = false;
            this.lblRetryCount.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetryCount.Location = new System.Drawing.Point(352, 284);
            this.lblRetryCount.Name = StringPool.ReadString(2902);
            this.lblRetryCount.Size = new System.Drawing.Size(28, 15);
            this.lblRetryCount.TabIndex = 23;
            this.lblRetryCount.Text = StringPool.ReadString(2915);
            // 
            // txtEncryptionDataFiles
            // 
            this.txtEncryptionDataFiles.CueText = StringPool.ReadString(2922);
            this.txtEncryptionDataFiles.Enabled = false;
            this.txtEncryptionDataFiles.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEncryptionDataFiles.Location = new System.Drawing.Point(30, 373);
            this.txtEncryptionDataFiles.Name = StringPool.ReadString(3025);
            this.txtEncryptionDataFiles.Size = new System.Drawing.Size(290, 21);
            this.txtEncryptionDataFiles.TabIndex = 32;
            this.txtEncryptionDataFiles.TextChanged += new System.EventHandler(this.ResetErrorProvider);
            // 
            // cmbAuthenticationEncryptionLevel
            // 
            this.cmbAuthenticationEncryptionLevel.CueBannerText = null;
            this.cmbAuthenticationEncryptionLevel.DropDownHeight = 78;
            this.cmbAuthenticationEncryptionLevel.Enabled = false;
            this.cmbAuthenticationEncryptionLevel.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAuthenticationEncryptionLevel.FormattingEnabled = true;
            this.cmbAuthenticationEncryptionLevel.IntegralHeight = false;
            this.cmbAuthenticationEncryptionLevel.Items.AddRange(new object[] {
            StringPool.ReadString(3060),
            StringPool.ReadString(3069),
            StringPool.ReadString(3080),
            StringPool.ReadString(3089),
            StringPool.ReadString(3098),
            StringPool.ReadString(3109),
            StringPool.ReadString(3118),
            StringPool.ReadString(3125),
            StringPool.ReadString(3136),
            StringPool.ReadString(3145),
            StringPool.ReadString(3150),
            StringPool.ReadString(3159),
            StringPool.ReadString(3168),
            StringPool.ReadString(3177),
            StringPool.ReadString(3188),
            StringPool.ReadString(3197),
            StringPool.ReadString(3204),
            StringPool.ReadString(3219),
            StringPool.ReadString(3224),
            StringPool.ReadString(3233),
            StringPool.ReadString(3244),
            StringPool.ReadString(3253),
            StringPool.ReadString(3260),
            StringPool.ReadString(3269),
            StringPool.ReadString(3278),
            StringPool.ReadString(3287),
            StringPool.ReadString(3296),
            StringPool.ReadString(3305),
            StringPool.ReadString(3316),
            StringPool.ReadString(3325),
            StringPool.ReadString(3334),
            StringPool.ReadString(3343),
            StringPool.ReadString(3352)});
            this.cmbAuthenticationEncryptionLevel.Location = new System.Drawing.Point(182, 506);
            this.cmbAuthenticationEncryptionLevel.Name = StringPool.ReadString(3361);
            this.cmbAuthenticationEncryptionLevel.ShowCueBanner = false;
            this.cmbAuthenticationEncryptionLevel.Size = new System.Drawing.Size(166, 23);
            this.cmbAuthenticationEncryptionLevel.TabIndex = 38;
            this.cmbAuthenticationEncryptionLevel.SelectedIndexChanged += new System.EventHandler(this.ResetErrorProvider);
            // 
            // btnEncryptionDirectoryAdd
            // 
            this.btnEncryptionDirectoryAdd.Enabled = false;
            this.btnEncryptionDirectoryAdd.Location = new System.Drawing.Point(182, 535);
            this.btnEncryptionDirectoryAdd.Name = StringPool.ReadString(3396);
            this.btnEncryptionDirectoryAdd.Size = new System.Drawing.Size(75, 23);
            this.btnEncryptionDirectoryAdd.TabIndex = 39;
            this.btnEncryptionDirectoryAdd.Text = StringPool.ReadString(3417);
            this.btnEncryptionDirectoryAdd.UseVisualStyleBackColor = true;
            this.btnEncryptionDirectoryAdd.Click += new System.EventHandler(this.BtnEncryptionDirectoryAdd_Click);
            // 
            // btnEncryptionFileAdd
            // 
            this.btnEncryptionFileAdd.Enabled = false;
            this.btnEncryptionFileAdd.Location = new System.Drawing.Point(273, 535);
            this.btnEncryptionFileAdd.Name = StringPool.ReadString(3438);
            this.btnEncryptionFileAdd.Size = new System.Drawing.Size(75, 23);
            this.btnEncryptionFileAdd.TabIndex = 40;
            this.btnEncryptionFileAdd.Text = StringPool.ReadString(3459);
            this.btnEncryptionFileAdd.UseVisualStyleBackColor = true;
            this.btnEncryptionFileAdd.Click += new System.EventHandler(this.BtnEncryptionFileAdd_Click);
            // 
            // lblAuthenticationEncryption
            // 
            this.lblAuthenticationEncryption.AutoSize = true;
            this.lblAuthenticationEncryption.Enabled = false;
            this.lblAuthenticationEncryption.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthenticationEncryption.Location = new System.Drawing.Point(27, 582);
            this.lblAuthenticationEncryption.Name = StringPool.ReadString(3480);
            this.lblAuthenticationEncryption.Size = new System.Drawing.Size(372, 15);
            this.lblAuthenticationEncryption.TabIndex = 42;
            this.lblAuthenticationEncryption.Text = StringPool.ReadString(3511);
            // 
            // lblDataFilesEncryption
            // 
            this.lblDataFilesEncryption.AutoSize = true;
            this.lblDataFilesEncryption.Enabled = false;
            this.lblDataFilesEncryption.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataFilesEncryption.Location = new System.Drawing.Point(179, 486);
            this.lblDataFilesEncryption.Name = StringPool.ReadString(3653);
            this.lblDataFilesEncryption.Size = new System.Drawing.Size(171, 15);
            this.lblDataFilesEncryption.TabIndex = 37;
            this.lblDataFilesEncryption.Text = StringPool.ReadString(3706);
            // 
            // groupLine3
            // 
            this.groupLine3.CustomXmlPath = null;
            this.groupLine3.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine3.Location = new System.Drawing.Point(264, 102);
            this.groupLine3.Name = StringPool.ReadString(3771);
            this.groupLine3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.groupLine3.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.GRAY;
            this.groupLine3.Size = new System.Drawing.Size(2, 87);
            this.groupLine3.TabIndex = 6;
            // 
            // btnLeftDependent
            // 
            this.btnLeftDependent.Enabled = false;
            this.btnLeftDependent.Location = new System.Drawing.Point(69, 152);
            this.btnLeftDependent.Name = StringPool.ReadString(3792);
            this.btnLeftDependent.Size = new System.Drawing.Size(116, 23);
            this.btnLeftDependent.TabIndex = 5;
            this.btnLeftDependent.Text = StringPool.ReadString(3837);
            this.btnLeftDependent.UseVisualStyleBackColor = true;
            // 
            // btnRightDependent
            // 
            this.btnRightDependent.Enabled = false;
            this.btnRightDependent.Location = new System.Drawing.Point(334, 152);
            this.btnRightDependent.Name = StringPool.ReadString(3874);
            this.btnRightDependent.Size = new System.Drawing.Size(116, 23);
            this.btnRightDependent.TabIndex = 8;
            this.btnRightDependent.Text = StringPool.ReadString(3837);
            this.btnRightDependent.UseVisualStyleBackColor = true;
            // 
            // colDataEncryption
            // 
            this.colDataEncryption.Text = StringPool.ReadString(1454);
            this.colDataEncryption.Width = 120;
            // 
            // lstDataEncryption
            // 
            this.lstDataEncryption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDataEncryption});
            this.lstDataEncryption.ContextMenuStrip = this.contextRemoveDataEncryption;
            this.lstDataEncryption.Enabled = false;
            this.lstDataEncryption.Location = new System.Drawing.Point(30, 454);
            this.lstDataEncryption.Name = StringPool.ReadString(3919);
            this.lstDataEncryption.Size = new System.Drawing.Size(129, 125);
            this.lstDataEncryption.TabIndex = 36;
            this.lstDataEncryption.UseCompatibleStateImageBehavior = false;
            this.lstDataEncryption.View = System.Windows.Forms.View.Details;
            // 
            // lblThreadAbortSeconds
            // 
            this.lblThreadAbortSeconds.AutoSize = true;
            this.lblThreadAbortSeconds.Font = new System.Drawing.Font(StringPool.ReadString(604), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThreadAbortSeconds.Location = new System.Drawing.Point(378, 219);
            this.lblThreadAbortSeconds.Name = StringPool.ReadString(3940);
            this.lblThreadAbortSeconds.Size = new System.Drawing.Size(40, 15);
            this.lblThreadAbortSeconds.TabIndex = 44;
            this.lblThreadAbortSeconds.Text = StringPool.ReadString(3955);
            // 
            // ConfigureFiltersForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(500, 600);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(563, 648);
            this.Name = StringPool.ReadString(3968);
            this.Text = StringPool.ReadString(4009);
            this.Shown += new System.EventHandler(this.ConfigureFiltersForm_Shown);
            this.Controls.SetChildIndex(this.pnlCommandArea, 0);
            this.Controls.SetChildIndex(this.pnlControlArea, 0);
            this.pnlCommandArea.ResumeLayout(false);
            this.pnlControlArea.ResumeLayout(false);
            this.pnlControlArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRetryDelayMilliSeconds)).EndInit();
            this.contextRemoveDataEncryption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLeftDependent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRightDependent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numThreadAbortSeconds)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Container created in InitializeComponent and passed to errConnection and both context
        /// menus.
        /// </summary>
        System.ComponentModel.IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private DSUtilities.Controls.GroupLine groupLine7;
        private Label lblThreadAbortSeconds;
        /// <summary>
        /// Range 1 to 999. Shown only when cmbConnectionPersistence is not at index 0.
        /// </summary>
        private NumericUpDown numThreadAbortSeconds;
        private PictureBox picRightDependent;
        private Label lblRightDependent;
        private PictureBox picLeftDependent;
        private Label lblLeftDependent;
        /// <summary>
        /// Keyed by name, filled by BtnEncryptionFileAdd_Click and emptied through tlsRemove.
        /// </summary>
        private ListView lstAuthenticationEncryption;
        private ColumnHeader colAuthenticationEncryption;
        /// <summary>
        /// Context menu of lstAuthenticationEncryption; its single item is tlsRemove.
        /// </summary>
        private ContextMenuStrip contextRemove;
        /// <summary>
        /// Filled by BtnEncryptionDirectoryAdd_Click. The Add handlers keep any name in it out of
        /// lstAuthenticationEncryption.
        /// </summary>
        private ListView lstDataEncryption;
        private ColumnHeader colDataEncryption;
        private ContextMenuStrip contextRemoveDataEncryption;
        private ToolStripMenuItem mnsRemove;
        private Button btnRightDependent;
        private Button btnLeftDependent;
        private DSUtilities.Controls.GroupLine groupLine3;
        private Label lblDataFilesEncryption;
        private Label lblAuthenticationEncryption;
        private Button btnEncryptionFileAdd;
        private Button btnEncryptionDirectoryAdd;
        /// <summary>
        /// Editable combo whose Text is the name added to either list and validated on OK.
        /// </summary>
        private DSUtilities.Controls.CueComboBox cmbAuthenticationEncryptionLevel;
        private Label lblSensitiveDataEncryption;
        /// <summary>
        /// Validated on OK only while chkDataTransferOptions is ticked; its TextChanged event
        /// clears its error icon.
        /// </summary>
        private DSUtilities.Controls.CueTextBox txtEncryptionDataFiles;
        private Label lblRetryCount;
        private DSUtilities.Controls.CueComboBox cmbIntervalBetweenRetry;
        private DSUtilities.Controls.CueComboBox cmbConnectionFailureMode;
        private Label lblTransferFailureSeverityLevel;
        private Label lblConnectionFailureMode;
        private DSUtilities.Controls.CueComboBox cmbRetryCount;
        private DSUtilities.Controls.CueComboBox cmbRetryDelay;
        /// <summary>
        /// Range 1 to 1023, starting at 1.
        /// </summary>
        private NumericUpDown numRetryCount;
        /// <summary>
        /// Range 1 to 1023, starting at 1.
        /// </summary>
        private NumericUpDown numRetryDelayMilliSeconds;
        private Label lblTransferSpeed;
        private DSUtilities.Controls.CueComboBox cmbTransferFailureSeverityLevel;
        private DSUtilities.Controls.CueComboBox cmbConnectionPersistence;
        private DSUtilities.Controls.CueComboBox cmbConnectionFailureSeverityLevel;
        private DSUtilities.Controls.CueComboBox cmbTransferSpeed;
        private DSUtilities.Controls.GroupLine groupLine2;
        private DSUtilities.Controls.GroupLine groupLine6;
        private DSUtilities.Controls.GroupLine groupLine4;
        private CheckBox chkAuthenticityCheck;
        private CheckBox chkDataTransferOptions;
        private CheckBox chkServerOptions;
        private DSUtilities.Controls.GroupLine groupLine1;
        private CheckBox chkDependentConnection;
        private Label label16;
        private CheckBox chkClientOptions;
        /// <summary>
        /// A single error provider shared by both validated fields, cleared per control by setting
        /// an empty message.
        /// </summary>
        private ErrorProvider errConnection;
        private ToolStripMenuItem tlsRemove;
        #endregion
    }
}
