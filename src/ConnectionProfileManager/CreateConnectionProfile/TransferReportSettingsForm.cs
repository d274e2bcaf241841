/*
 * Builds a modal dialog that collects when transfer reports are produced and where they go: a
 * local folder, an FTP server or e-mail. It turns those inputs into an ITransferReportSettings.
 * The constructor lays out the controls, caps the form height to the screen's working area, then
 * fills in defaults. The save-location combo box decides which settings panels are visible, and
 * the same selection decides which validator runs when Save is clicked. Failures show on one
 * shared ErrorProvider and move focus to the field at fault. Success sets DialogResult to OK,
 * after which the caller reads GetTransferReportSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DSUtilities;
using DSUtilities.Controls;
using DSUtilities.Controls.Themes;
using DSUtilities.IO;

using Localization;
using Resources;

using TransferProfiles;

namespace ConnectionProfileManager.CreateConnectionProfile
{
    public class TransferReportSettingsForm : Form
    {
        /// <summary>
        /// Used only on Save, to validate the local save path and to create a folder that does not
        /// exist yet.
        /// </summary>
        private readonly FileSystemServices fileSystemServices;
        /// <summary>
        /// Read once at construction from the primary screen's working area, which leaves out the
        /// taskbar. Later changes to the display do not update it.
        /// </summary>
        private readonly int screenHeight;

        public TransferReportSettingsForm()
        {
            fileSystemServices = new FileSystemServices();
            screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // InitializeComponent must run first: InitializeControls reads the designed Height and
            // the panel sizes, and Initialize writes to controls that only exist after this call.
            InitializeComponent();
            InitializeControls();
            Initialize();
        }

        private void InitializeControls()
        {
            // Acts only when the designed height does not fit. For example, a 900-pixel working
            // area and a taller form give a form exactly 900 pixels high.
            if (Height > screenHeight)
            {
                Height = screenHeight;

                // Below a 1.5 vertical scale factor, the content panel keeps the height its
                // anchors give it after the form shrinks.
                if (DpiScaleFactors.ScaleFactorY >= 1.5)
                {
                    IncreaseContentHeight();
                }
            }
        }

        private void IncreaseContentHeight()
        {
            // The panel fills the client area below its own top, less the button panel and the
            // padding. Example at 1.5 scaling: padding is 16.5, so with a client height of 1000,
            // the panel at 51 and a 70-pixel button panel it gets (int)(1000 - 51 - 86.5) = 862.
            var padding = 11 * DpiScaleFactors.ScaleFactorY;
            var windowPanelHeight = buttonPanel.Height;
            contentPanel.Height = (int)(ClientSize.Height - contentPanel.Top - (windowPanelHeight + padding));
        }

        private void Initialize()
        {
            // Index 0 is "Save only on failed transfers", which GetTransferReportSettings turns
            // into IsToSaveOnlyOnFailure = true.
            outputWhenComboBox.SelectedIndex = 0;
            saveLocationComboBox.SelectedReportSaveLocation = ReportSaveLocation.LocalMachine;
            // Called directly, so the local panel shows whether or not the assignment above raises
            // SelectedIndexChanged.
            ShowLocalMachineSettingsPanel();

            // The default folder is "Reports" under the user's Personal folder.
            // Directory.CreateDirectory does nothing if it already exists, and it throws if it
            // cannot be created.
            var defaultDirectoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Reports" );
            Directory.CreateDirectory(defaultDirectoryPath);
            // Both are set, so the folder dialog's SelectedPath also serves as the fallback when
            // the path box is left empty.
            folderBrowserDialog.SelectedPath = savePathTextBox.Text = defaultDirectoryPath;
            overwriteReportsRadioButton.Checked = true;
            
            ftpConnectionSettingsControl.SetDefaults();
            // Initialize also runs from the reset button, so every field goes back to its starting
            // value, not only the e-mail fields.
            ResetEmailSettings();
        }

        private void ResetEmailSettings()
        {
            fromTextBox.Text = toTextBox.Text = mailUserNameTextBox.Text = mailPasswordTextBox.Text = mailServerTextBox.Text = string.Empty;
            subjectTextBox.Text = LocalizedStrings.ReportEmailDefaultSubject();
            mailServerPortTextBox.Text ="25";
            connectionSecurityComboBox.SelectedIndex = 0;
            // If the box was checked, this raises CheckedChanged, which disables the user name and
            // password boxes and clears the user name error.
            requiresAuthenticationCheckBox.Checked = false;
        }

        private void saveLocationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears errors raised for the previous location, so no hidden control keeps an error
            // icon.
            errorProvider.Clear();

            switch (saveLocationComboBox.SelectedReportSaveLocation)
            {
                case ReportSaveLocation.LocalMachine:

                    ShowLocalMachineSettingsPanel();
                    break;

                case ReportSaveLocation.FtpServer:

                    ShowFtpServerSettingsPanel();
                    break;

                case ReportSaveLocation.EmailServer:

                    ShowEmailServerSettingsPanel();
                    break;

                default:

                    // Only the three known locations are handled; any other value throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void ShowLocalMachineSettingsPanel()
        {
            // The overwrite options belong to the local and FTP targets, so they show for those
            // two and are hidden for e-mail.
            localMachinePanel.Visible = overwritePanel.Visible = true;
            ftpServerPanel.Visible = emailServerPanel.Visible = false;
        }

        private void ShowFtpServerSettingsPanel()
        {
            // Clears any errors the FTP settings control shows. The caller has already cleared the
            // form's own error provider.
            ftpConnectionSettingsControl.ClearErrorProvider();
            ftpServerPanel.Visible = overwritePanel.Visible = true;
            emailServerPanel.Visible = localMachinePanel.Visible = false;
        }

        private void ShowEmailServerSettingsPanel()
        {
            emailServerPanel.Visible = true;
            localMachinePanel.Visible = overwritePanel.Visible = ftpServerPanel.Visible = false;
        }

        private void savePathTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty puts back the folder dialog's path: the default folder, or the
            // folder last confirmed in the dialog.
            if (string.IsNullOrEmpty(savePathTextBox.Text))
            {
                savePathTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the typed path. On Cancel the text box is left as it was.
            folderBrowserDialog.SelectedPath = savePathTextBox.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                savePathTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void requiresAuthenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (requiresAuthenticationCheckBox.Checked)
            {
                mailPasswordTextBox.Enabled = mailUserNameTextBox.Enabled = true;
            }
            else
            {
                // The error is cleared because the user name box is about to be disabled and could
                // no longer be edited to fix it.
                ClearError(mailUserNameTextBox);
                mailPasswordTextBox.Enabled = mailUserNameTextBox.Enabled = false;
            }
        }

        private void checkEmailSettingsButton_Click(object sender, EventArgs e)
        {
            // The result is ignored: this button only shows errors. Saving runs the same checks
            // again.
            ValidateEmailServerSettings();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one error shows at a
        /// time and focus lands on that field.
        /// </summary>
        private bool ValidateEmailServerSettings()
        {
            errorProvider.Clear();

            if (!ValidateFromAddress())
            {
                return false;
            }

            if (!ValidateToAddress())
            {
                return false;
            }

            if (!ValidateMailServerAddress())
            {
                return false;
            }

            if (!ValidateMailServerPort())
            {
                return false;
            }

            return ValidatePasswordProvidedWhenRequiresAuthentication();
        }

        private bool ValidateFromAddress()
        {
            var isValidAddress = RegularExpressionValidator.IsValidEmailAddress(fromTextBox.Text);

            if (!isValidAddress)
            {
                ShowErrorMessage(fromTextBox, LocalizedStrings.InvalidEmailAddressError());
                fromTextBox.Focus();
            }

            return isValidAddress;
        }

        private bool ValidateToAddress()
        {
            var toAddresses = toTextBox.Text.Split(',');

            foreach (var toAddress in toAddresses)
            {
                var isValidAddress = RegularExpressionValidator.IsValidEmailAddress(toAddress.Trim());

                if (!isValidAddress)
                {
                    ShowErrorMessage(toTextBox, LocalizedStrings.InvalidEmailAddressError());
                    toTextBox.Focus();
                    return false;
                }
            }

            return true;
        }

        private bool ValidatePasswordProvidedWhenRequiresAuthentication()
        {
            // If both fields are empty, authentication is switched off rather than reported as an
            // error. This unchecks the box even when the user ticked it.
            if (string.IsNullOrEmpty(mailUserNameTextBox.Text) && string.IsNullOrEmpty(mailPasswordTextBox.Text))
            {
                requiresAuthenticationCheckBox.Checked = false;
                return true;
            }

            // Only the user name is required. A filled user name with an empty password passes.
            if (requiresAuthenticationCheckBox.Checked && string.IsNullOrEmpty(mailUserNameTextBox.Text))
            {
                // The error is set on the user name box, and textBox_TextChanged clears it once
                // the user types there.
                ShowErrorMessage(mailUserNameTextBox, StringPool.ReadString(8472));
                mailUserNameTextBox.Focus();
                return false;
            }

            return true;
        }

        private bool ValidateMailServerAddress()
        {
            var serverAddress = mailServerTextBox.Text;

            // The error goes on the info tip icon next to the server box, not on the box itself.
            // mailServerTextBox_TextChanged clears it there.
            if (string.IsNullOrEmpty(serverAddress) || !RegularExpressionValidator.IsIPAddressOrDomainNameValid(serverAddress))
            {
                ShowErrorMessage(mailServerInfoTip, LocalizedStrings.InvalidMailServerError());
                mailServerTextBox.Focus();
                return false;
            }
            return true;
        }

        private bool ValidateMailServerPort()
        {
            // GetEmailSettings parses the port, so an empty or non-numeric port is refused here.
            if (!int.TryParse(mailServerPortTextBox.Text, out _))
            {
                ShowErrorMessage(mailServerPortTextBox, "The port must be a whole number.");
                mailServerPortTextBox.Focus();
                return false;
            }
            return true;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Moving focus to Save first fires the Leave event of the field being edited. For
            // example, savePathTextBox_Leave refills an empty path before validation reads it.
            saveButton.Focus();
            if (!ValidateChildControls())
            {
                return;
            }
            // Setting DialogResult closes the modal dialog. Save has no designer DialogResult, so
            // the form closes only when validation passes.
            DialogResult = DialogResult.OK;
        }

        private bool ValidateChildControls()
        {
            switch (saveLocationComboBox.SelectedReportSaveLocation)
            {
                case ReportSaveLocation.LocalMachine:

                    return ValidateLocalMachineSettings();

                case ReportSaveLocation.FtpServer:

                    return ValidateFtpServerSettings();

                case ReportSaveLocation.EmailServer:

                    return ValidateEmailServerSettings();

                default:

                    // A location with no validator is accepted as is.
                    return true;
            }
        }

        private bool ValidateLocalMachineSettings()
        {
            if (string.IsNullOrEmpty(savePathTextBox.Text))
            {
                // An empty path is replaced with the folder dialog's path and accepted without
                // calling ValidatePath.
                savePathTextBox.Text = folderBrowserDialog.SelectedPath;
            }
            else
            {
                var validationResult = fileSystemServices.ValidatePath(savePathTextBox.Text);

                if (validationResult.Result == PathValidationResultType.Success)
                {
                    return true;
                }
                else if (validationResult.Result == PathValidationResultType.NonExistentPath && InitiateFolderCreation())
                {
                    return true;
                }

                ShowErrorMessage(savePathTextBox, validationResult.ErrorMessage);
                // The whole path is selected so the user can type over it at once.
                savePathTextBox.SelectAll();
                savePathTextBox.Focus();

                return false;
            }

            return true;
        }

        private bool InitiateFolderCreation()
        {
            try
            {
                fileSystemServices.CreateDirectory(savePathTextBox.Text);
                return true;
            }
            catch (DirectoryCreationFailedException)
            {
                // Only DirectoryCreationFailedException is turned into false; any other exception
                // from CreateDirectory propagates to the caller.
                return false;
            }
        }

        private void ShowErrorMessage(Control control, string message)
        {
            errorProvider.SetError(control, message);
        }

        private bool ValidateFtpServerSettings()
        {
            return ftpConnectionSettingsControl.ValidateSettings();
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            Initialize();
        }

        private void mailServerTextBox_TextChanged(object sender, EventArgs e)
        {
            // The server address error is attached to the info tip, not the text box, so it is
            // cleared there.
            ClearError(mailServerInfoTip);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Shared handler for the path, From, To and user name boxes; the sender is the box
            // whose error is cleared.
            ClearError((Control)sender);
        }

        private void ClearError(Control control)
        {
            // ErrorProvider removes the icon when the error text is empty.
            errorProvider.SetError(control, string.Empty);
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            ShowHelpGuide();
        }

        private static void ShowHelpGuide()
        {
            // The help topic is chosen by this title string.
            ProductServices.Instance.ShowHelpGuide("Transfer Reports for Completed File Transfers");
        }

        private void TransferReportSettingsForm_HelpRequested(object sender, HelpEventArgs e)
        {
            ShowHelpGuide();
        }

        public ITransferReportSettings GetTransferReportSettings()
        {
            // LocalPath and FtpPath are filled in whatever the location. The FTP connection and
            // e-mail settings are null unless that location is selected.
            var settings = new TransferReportSettings
            {
                IsToSaveOnlyOnFailure = outputWhenComboBox.SelectedIndex == 0,
                ReportSaveLocation = saveLocationComboBox.SelectedReportSaveLocation,
                LocalPath = GetLocalPath(),
                FtpConnectionSettings = GetFtpConnectionSettings(),
                FtpPath = GetFtpPath(),
                IsToOverwriteReports = overwriteReportsRadioButton.Checked,
                EmailSettings = GetEmailSettings()
            };

            return settings;
        }

        private string GetLocalPath()
        {
            return savePathTextBox.Text;
        }

        private FtpTransferCore.FtpComponentContract.IFtpConnectionSettings GetFtpConnectionSettings()
        {
            if (saveLocationComboBox.SelectedReportSaveLocation != ReportSaveLocation.FtpServer)
            {
                return null;
            }

            var settingsControl = ftpConnectionSettingsControl;
            // int.Parse throws if Port is not a number. In this form, the only check of FTP input
            // before closing is ftpConnectionSettingsControl.ValidateSettings.
            var settings = new FtpTransferCore.ClientSettings.FtpConnectionSettings(settingsControl.FtpAddress, int.Parse(settingsControl.Port))
            {
                UserName = settingsControl.UserName,
                Password = settingsControl.Password,
                Protocol = settingsControl.TransferProtocol,
                UseAnonymousCredential = settingsControl.IsAnonymous,
                Mode = GetFtpMode()
            };

            return settings;
        }

        private FtpTransferCore.FtpComponentContract.Enums.FtpMode GetFtpMode()
        {
            // A checked passive box maps to Passive; anything else maps to Active.
            return ftpConnectionSettingsControl.IsPassiveMode ? FtpTransferCore.FtpComponentContract.Enums.FtpMode.Passive : FtpTransferCore.FtpComponentContract.Enums.FtpMode.Active;
        }

        private string GetFtpPath()
        {
            return ftpConnectionSettingsControl.RemoteFolderPath;
        }

        /// <summary>
        /// Returns null unless e-mail is the chosen target. int.Parse throws on an empty or
        /// non-numeric port, which ValidateMailServerPort refuses before the dialog closes.
        /// </summary>
        private IEmailSettings GetEmailSettings()
        {
            if (saveLocationComboBox.SelectedReportSaveLocation != ReportSaveLocation.EmailServer)
            {
                return null;
            }

            var settings = new EmailSettings
            {
                From = fromTextBox.Text,
                To = toTextBox.Text,
                Subject = subjectTextBox.Text,
                ConnectionSecurity = connectionSecurityComboBox.SelectedItem,
                OutgoingMailServer = mailServerTextBox.Text,
                MailServerPort = int.Parse(mailServerPortTextBox.Text),
                IsAuthenticationRequired = requiresAuthenticationCheckBox.Checked,
                MailServerUsername = GetMailServerUsername(),
                MailServerPassword = GetMailServerPassword()
            };

            return settings;
        }

        private string GetMailServerUsername()
        {
            // When authentication is off, the stored user name is empty even if the disabled box
            // still holds text. The password below follows the same rule.
            return !requiresAuthenticationCheckBox.Checked ? string.Empty : mailUserNameTextBox.Text;
        }

        private string GetMailServerPassword()
        {
            return !requiresAuthenticationCheckBox.Checked ? string.Empty : mailPasswordTextBox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the error provider, so it is disposed together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and places the controls and wires their events. Cancel is the form's
        /// CancelButton, with DialogResult.Cancel. Save is the AcceptButton and closes only through
        /// saveButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components=new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(ConnectionProfileManager.CreateConnectionProfile.TransferReportSettingsForm));this.buttonPanel=new System.Windows.Forms.Panel();
            this.helpButton=new System.Windows.Forms.Button();
            this.saveButton=new System.Windows.Forms.Button();
            this.cancelButton=new System.Windows.Forms.Button();
            this.titleLabel=new System.Windows.Forms.Label();
            this.folderBrowserDialog=new System.Windows.Forms.FolderBrowserDialog();
            this.errorProvider=new System.Windows.Forms.ErrorProvider(this.components);
            this.contentPanel=new System.Windows.Forms.Panel();
            this.scrollPanel=new System.Windows.Forms.Panel();
            this.resetButton = new System.Windows.Forms.Button();
            this.descriptionLabel=new System.Windows.Forms.Label();
            this.outputWhenComboBox=new System.Windows.Forms.ComboBox();
            this.saveReportGroupLine=new DSUtilities.Controls.GroupLine();
            this.saveReportToFolderLabel=new System.Windows.Forms.Label();
            this.saveReportToLabel=new System.Windows.Forms.Label();
            this.outputWhenLabel=new System.Windows.Forms.Label();
            this.settingsTableLayoutPanel=new System.Windows.Forms.TableLayoutPanel();
            this.emailServerPanel=new System.Windows.Forms.Panel();
            this.mailPasswordTextBox=new System.Windows.Forms.TextBox();
            this.mailUserNameTextBox=new System.Windows.Forms.TextBox();
            this.mailPasswordLabel=new System.Windows.Forms.Label();
            this.mailUserNameLabel=new System.Windows.Forms.Label();
            this.requiresAuthenticationCheckBox=new System.Windows.Forms.CheckBox();
            this.connectionSecurityComboBox=new ConnectionProfileManager.ComboBoxes.ConnectionSecurityComboBox();
            this.checkEmailSettingsButton=new System.Windows.Forms.Button();
            this.subjectTextBox=new System.Windows.Forms.TextBox();
            this.mailServerPortTextBox=new DSUtilities.Controls.PortTextBox();
            this.mailServerTextBox=new System.Windows.Forms.TextBox();
            this.toTextBox=new DSUtilities.Controls.BalloonToolTipTextBox();
            this.fromTextBox=new DSUtilities.Controls.BalloonToolTipTextBox();
            this.outgoingMailServerLabel=new System.Windows.Forms.Label();
            this.subjectLabel=new System.Windows.Forms.Label();
            this.toLabel=new System.Windows.Forms.Label();
            this.connectionSecurityLabel=new System.Windows.Forms.Label();
            this.mailServerLabel=new System.Windows.Forms.Label();
            this.mailServerPortLabel=new System.Windows.Forms.Label();
            this.fromLabel=new System.Windows.Forms.Label();
            this.localMachinePanel=new System.Windows.Forms.Panel();
            this.savePathTextBox=new DSUtilities.Controls.PathTextBox();
            this.browseButton=new System.Windows.Forms.Button();
            this.savePathLabel=new System.Windows.Forms.Label();
            this.ftpServerPanel=new System.Windows.Forms.Panel();
            this.ftpConnectionSettingsControl=new ConnectionProfileManager.FtpConnection.FtpConnectionSettingsControl();
            this.overwritePanel=new System.Windows.Forms.Panel();
            this.overwriteReportsRadioButton=new System.Windows.Forms.RadioButton();
            this.newReportRadioButton=new System.Windows.Forms.RadioButton();
            this.overwriteGroupLine=new DSUtilities.Controls.GroupLine();
            this.overwriteLabel=new System.Windows.Forms.Label();
            this.mailServerInfoTip=new DSUtilities.Controls.InfoTip();
            this.saveLocationComboBox=new ConnectionProfileManager.ComboBoxes.SaveLocationComboBox();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.settingsTableLayoutPanel.SuspendLayout();
            this.emailServerPanel.SuspendLayout();
            this.localMachinePanel.SuspendLayout();
            this.ftpServerPanel.SuspendLayout();
            this.overwritePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailServerInfoTip)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor=System.Drawing.SystemColors.Control;
            this.buttonPanel.Controls.Add(this.helpButton);
            this.buttonPanel.Controls.Add(this.saveButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock=System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location=new System.Drawing.Point(0, 514);
            this.buttonPanel.Name="buttonPanel";
            this.buttonPanel.Size=new System.Drawing.Size(548, 47);
            this.buttonPanel.TabIndex=32;
            // 
            // helpButton
            // 
            this.helpButton.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton.Location=new System.Drawing.Point(10, 13);
            this.helpButton.Name="helpButton";
            this.helpButton.Size=new System.Drawing.Size(75, 23);
            this.helpButton.TabIndex=31;
            this.helpButton.Text="Help";
            this.helpButton.UseVisualStyleBackColor=true;
            this.helpButton.Click+=new System.EventHandler(this.helpButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location=new System.Drawing.Point(382, 13);
            this.saveButton.Name="saveButton";
            this.saveButton.Size=new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex=32;
            this.saveButton.Text="Save";
            this.saveButton.UseVisualStyleBackColor=true;
            this.saveButton.Click+=new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult=System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location=new System.Drawing.Point(463, 13);
            this.cancelButton.Name="cancelButton";
            this.cancelButton.Size=new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex=33;
            this.cancelButton.Text="Cancel";
            this.cancelButton.UseVisualStyleBackColor=true;
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.titleLabel.AutoSize=true;
            this.titleLabel.Font=new System.Drawing.Font("VVIZltydSRfMu7j26Q0nUg==", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.titleLabel.Location=new System.Drawing.Point(8, 12);
            this.titleLabel.Name="titleLabel";
            this.titleLabel.Size=new System.Drawing.Size(208, 18);
            this.titleLabel.TabIndex=0;
            this.titleLabel.Text="Report Settings";
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description="JkpSw/mesLUUB5SAcF5SJEJ4t7I0yASL2e0TFO+O5Ik8=";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle=System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider.ContainerControl=this;
            // 
            // contentPanel
            // 
            this.contentPanel.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contentPanel.Controls.Add(this.scrollPanel);
            this.contentPanel.Location=new System.Drawing.Point(0, 34);
            this.contentPanel.Name="contentPanel";
            this.contentPanel.Size=new System.Drawing.Size(547, 480);
            this.contentPanel.TabIndex=12;
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll=true;
            this.scrollPanel.Controls.Add(this.resetButton);
            this.scrollPanel.Controls.Add(this.descriptionLabel);
            this.scrollPanel.Controls.Add(this.saveLocationComboBox);
            this.scrollPanel.Controls.Add(this.outputWhenComboBox);
            this.scrollPanel.Controls.Add(this.saveReportGroupLine);
            this.scrollPanel.Controls.Add(this.saveReportToFolderLabel);
            this.scrollPanel.Controls.Add(this.saveReportToLabel);
            this.scrollPanel.Controls.Add(this.outputWhenLabel);
            this.scrollPanel.Controls.Add(this.settingsTableLayoutPanel);
            this.scrollPanel.Dock=System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location=new System.Drawing.Point(0, 0);
            this.scrollPanel.Name="scrollPanel";
            this.scrollPanel.Size=new System.Drawing.Size(547, 480);
            this.scrollPanel.TabIndex=0;
            // 
            // resetButton
            // 
            this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetButton.Location = new System.Drawing.Point(408, 442);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(130, 23);
            this.resetButton.TabIndex = 30;
            this.resetButton.Text = "Register Server...";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location=new System.Drawing.Point(9, 10);
            this.descriptionLabel.Name="descriptionLabel";
            this.descriptionLabel.Size=new System.Drawing.Size(523, 29);
            this.descriptionLabel.TabIndex=11;
            this.descriptionLabel.Text="Report status will be sent to a destination selected below. Status can be selected" +
    " to be sent for every job execution or only when job fails.";
            // 
            // outputWhenComboBox
            // 
            this.outputWhenComboBox.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputWhenComboBox.FormattingEnabled=true;
            this.outputWhenComboBox.Items.AddRange(new object[] {
            "Save only on failed transfers",
            "Save all transfers"});
            this.outputWhenComboBox.Location=new System.Drawing.Point(125, 44);
            this.outputWhenComboBox.Name="outputWhenComboBox";
            this.outputWhenComboBox.Size=new System.Drawing.Size(224, 21);
            this.outputWhenComboBox.TabIndex=1;
            // 
            // saveReportGroupLine
            // 
            this.saveReportGroupLine.Anchor=System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.saveReportGroupLine.CustomXmlPath=null;
            this.saveReportGroupLine.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.saveReportGroupLine.LineColor=System.Drawing.SystemColors.ControlDark;
            this.saveReportGroupLine.Location=new System.Drawing.Point(139, 111);
            this.saveReportGroupLine.Name="saveReportGroupLine";
            this.saveReportGroupLine.SelectedTheme=DSUtilities.Controls.Themes.ControlsTheme.Theme1;
            this.saveReportGroupLine.Size=new System.Drawing.Size(398, 2);
            this.saveReportGroupLine.TabIndex=17;
            // 
            // saveReportToFolderLabel
            // 
            this.saveReportToFolderLabel.AutoSize=true;
            this.saveReportToFolderLabel.Location=new System.Drawing.Point(27, 103);
            this.saveReportToFolderLabel.Name="saveReportToFolderLabel";
            this.saveReportToFolderLabel.Size=new System.Drawing.Size(111, 13);
            this.saveReportToFolderLabel.TabIndex=4;
            this.saveReportToFolderLabel.Text="Save report to folder";
            // 
            // saveReportToLabel
            // 
            this.saveReportToLabel.AutoSize=true;
            this.saveReportToLabel.Location=new System.Drawing.Point(27, 76);
            this.saveReportToLabel.Name="saveReportToLabel";
            this.saveReportToLabel.Size=new System.Drawing.Size(75, 13);
            this.saveReportToLabel.TabIndex=2;
            this.saveReportToLabel.Text="* Save report to";
            // 
            // outputWhenLabel
            // 
            this.outputWhenLabel.AutoSize=true;
            this.outputWhenLabel.Location=new System.Drawing.Point(27, 48);
            this.outputWhenLabel.Name="outputWhenLabel";
            this.outputWhenLabel.Size=new System.Drawing.Size(65, 13);
            this.outputWhenLabel.TabIndex=0;
            this.outputWhenLabel.Text="* Output when";
            // 
            // settingsTableLayoutPanel
            // 
            this.settingsTableLayoutPanel.ColumnCount=1;
            this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.settingsTableLayoutPanel.Controls.Add(this.emailServerPanel, 0, 3);
            this.settingsTableLayoutPanel.Controls.Add(this.localMachinePanel, 0, 0);
            this.settingsTableLayoutPanel.Controls.Add(this.ftpServerPanel, 0, 1);
            this.settingsTableLayoutPanel.Controls.Add(this.overwritePanel, 0, 2);
            this.settingsTableLayoutPanel.Location=new System.Drawing.Point(21, 123);
            this.settingsTableLayoutPanel.Name="settingsTableLayoutPanel";
            this.settingsTableLayoutPanel.RowCount=4;
            this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.settingsTableLayoutPanel.Size=new System.Drawing.Size(517, 340);
            this.settingsTableLayoutPanel.TabIndex=18;
            // 
            // emailServerPanel
            // 
            this.emailServerPanel.Controls.Add(this.mailPasswordTextBox);
            this.emailServerPanel.Controls.Add(this.mailUserNameTextBox);
            this.emailServerPanel.Controls.Add(this.mailPasswordLabel);
            this.emailServerPanel.Controls.Add(this.mailUserNameLabel);
            this.emailServerPanel.Controls.Add(this.requiresAuthenticationCheckBox);
            this.emailServerPanel.Controls.Add(this.mailServerInfoTip);
            this.emailServerPanel.Controls.Add(this.connectionSecurityComboBox);
            this.emailServerPanel.Controls.Add(this.checkEmailSettingsButton);
            this.emailServerPanel.Controls.Add(this.subjectTextBox);
            this.emailServerPanel.Controls.Add(this.mailServerPortTextBox);
            this.emailServerPanel.Controls.Add(this.mailServerTextBox);
            this.emailServerPanel.Controls.Add(this.toTextBox);
            this.emailServerPanel.Controls.Add(this.fromTextBox);
            this.emailServerPanel.Controls.Add(this.outgoingMailServerLabel);
            this.emailServerPanel.Controls.Add(this.subjectLabel);
            this.emailServerPanel.Controls.Add(this.toLabel);
            this.emailServerPanel.Controls.Add(this.connectionSecurityLabel);
            this.emailServerPanel.Controls.Add(this.mailServerLabel);
            this.emailServerPanel.Controls.Add(this.mailServerPortLabel);
            this.emailServerPanel.Controls.Add(this.fromLabel);
            this.emailServerPanel.Dock=System.Windows.Forms.DockStyle.Fill;
            this.emailServerPanel.Location=new System.Drawing.Point(3, 375);
            this.emailServerPanel.Name="emailServerPanel";
            this.emailServerPanel.Size=new System.Drawing.Size(537, 14);
            this.emailServerPanel.TabIndex=4;
            // 
            // mailPasswordTextBox
            // 
            this.mailPasswordTextBox.Enabled=false;
            this.mailPasswordTextBox.Location=new System.Drawing.Point(152, 238);
            this.mailPasswordTextBox.Name="mailPasswordTextBox";
            this.mailPasswordTextBox.Size=new System.Drawing.Size(233, 20);
            this.mailPasswordTextBox.TabIndex=28;
            this.mailPasswordTextBox.UseSystemPasswordChar=true;
            // 
            // mailUserNameTextBox
            // 
            this.mailUserNameTextBox.Enabled=false;
            this.mailUserNameTextBox.Location=new System.Drawing.Point(152, 211);
            this.mailUserNameTextBox.Name="mailUserNameTextBox";
            this.mailUserNameTextBox.Size=new System.Drawing.Size(233, 20);
            this.mailUserNameTextBox.TabIndex=26;
            this.mailUserNameTextBox.TextChanged+=new System.EventHandler(this.textBox_TextChanged);
            // 
            // mailPasswordLabel
            // 
            this.mailPasswordLabel.AutoSize=true;
            this.mailPasswordLabel.Location=new System.Drawing.Point(61, 241);
            this.mailPasswordLabel.Name="mailPasswordLabel";
            this.mailPasswordLabel.Size=new System.Drawing.Size(56, 13);
            this.mailPasswordLabel.TabIndex=27;
            this.mailPasswordLabel.Text="Password:";
            // 
            // mailUserNameLabel
            // 
            this.mailUserNameLabel.AutoSize=true;
            this.mailUserNameLabel.Location=new System.Drawing.Point(61, 214);
            this.mailUserNameLabel.Name="mailUserNameLabel";
            this.mailUserNameLabel.Size=new System.Drawing.Size(61, 13);
            this.mailUserNameLabel.TabIndex=25;
            this.mailUserNameLabel.Text="User name:";
            // 
            // requiresAuthenticationCheckBox
            // 
            this.requiresAuthenticationCheckBox.AutoSize=true;
            this.requiresAuthenticationCheckBox.Location=new System.Drawing.Point(25, 185);
            this.requiresAuthenticationCheckBox.Name="requiresAuthenticationCheckBox";
            this.requiresAuthenticationCheckBox.Size=new System.Drawing.Size(226, 17);
            this.requiresAuthenticationCheckBox.TabIndex=24;
            this.requiresAuthenticationCheckBox.Text="Requires encrypted connection (TLS/SSL)";
            this.requiresAuthenticationCheckBox.UseVisualStyleBackColor=true;
            this.requiresAuthenticationCheckBox.CheckedChanged+=new System.EventHandler(this.requiresAuthenticationCheckBox_CheckedChanged);
            // 
            // connectionSecurityComboBox
            // 
            this.connectionSecurityComboBox.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionSecurityComboBox.FormattingEnabled=true;
            this.connectionSecurityComboBox.Location=new System.Drawing.Point(152, 142);
            this.connectionSecurityComboBox.Name="connectionSecurityComboBox";
            this.connectionSecurityComboBox.Size=new System.Drawing.Size(93, 21);
            this.connectionSecurityComboBox.TabIndex=23;
            // 
            // checkEmailSettingsButton
            // 
            this.checkEmailSettingsButton.Location=new System.Drawing.Point(274, 265);
            this.checkEmailSettingsButton.Name="checkEmailSettingsButton";
            this.checkEmailSettingsButton.Size=new System.Drawing.Size(112, 23);
            this.checkEmailSettingsButton.TabIndex=29;
            this.checkEmailSettingsButton.Text="Check email settings";
            this.checkEmailSettingsButton.UseVisualStyleBackColor=true;
            this.checkEmailSettingsButton.Click+=new System.EventHandler(this.checkEmailSettingsButton_Click);
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Location=new System.Drawing.Point(111, 60);
            this.subjectTextBox.MaxLength=250;
            this.subjectTextBox.Name="subjectTextBox";
            this.subjectTextBox.Size=new System.Drawing.Size(274, 20);
            this.subjectTextBox.TabIndex=17;
            this.subjectTextBox.Text="Batch job execution report";
            // 
            // mailServerPortTextBox
            // 
            this.mailServerPortTextBox.Location=new System.Drawing.Point(345, 116);
            this.mailServerPortTextBox.Name="mailServerPortTextBox";
            this.mailServerPortTextBox.Size=new System.Drawing.Size(40, 20);
            this.mailServerPortTextBox.TabIndex=22;
            this.mailServerPortTextBox.Text="25";
            // 
            // mailServerTextBox
            // 
            this.mailServerTextBox.Location=new System.Drawing.Point(152, 115);
            this.mailServerTextBox.Name="mailServerTextBox";
            this.mailServerTextBox.Size=new System.Drawing.Size(93, 20);
            this.mailServerTextBox.TabIndex=20;
            this.mailServerTextBox.TextChanged+=new System.EventHandler(this.mailServerTextBox_TextChanged);
            // 
            // toTextBox
            // 
            this.toTextBox.CueText="olxF825tkh977XRuzOm8thlkyocXjakaV0UFJMkR1IIiG8LtLqAfSCTGEHDFyAnh";
            this.toTextBox.Location=new System.Drawing.Point(111, 33);
            this.toTextBox.Name="toTextBox";
            this.toTextBox.Size=new System.Drawing.Size(274, 20);
            this.toTextBox.TabIndex=15;
            this.toTextBox.TextChanged+=new System.EventHandler(this.textBox_TextChanged);
            // 
            // fromTextBox
            // 
            this.fromTextBox.CueText="olxF825tkh977XRuzOm8thlkyocXjakaV0UFJMkR1IIiG8LtLqAfSCTGEHDFyAnh";
            this.fromTextBox.Location=new System.Drawing.Point(110, 6);
            this.fromTextBox.Name="fromTextBox";
            this.fromTextBox.Size=new System.Drawing.Size(275, 20);
            this.fromTextBox.TabIndex=14;
            this.fromTextBox.TextChanged+=new System.EventHandler(this.textBox_TextChanged);
            // 
            // outgoingMailServerLabel
            // 
            this.outgoingMailServerLabel.AutoSize=true;
            this.outgoingMailServerLabel.Location=new System.Drawing.Point(4, 93);
            this.outgoingMailServerLabel.Name="outgoingMailServerLabel";
            this.outgoingMailServerLabel.Size=new System.Drawing.Size(139, 13);
            this.outgoingMailServerLabel.TabIndex=18;
            this.outgoingMailServerLabel.Text="Outgoing mail server (SMTP):";
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize=true;
            this.subjectLabel.Location=new System.Drawing.Point(22, 63);
            this.subjectLabel.Name="subjectLabel";
            this.subjectLabel.Size=new System.Drawing.Size(46, 13);
            this.subjectLabel.TabIndex=16;
            this.subjectLabel.Text="Subject:";
            // 
            // toLabel
            // 
            this.toLabel.AutoSize=true;
            this.toLabel.Location=new System.Drawing.Point(22, 37);
            this.toLabel.Name="toLabel";
            this.toLabel.Size=new System.Drawing.Size(23, 13);
            this.toLabel.TabIndex=14;
            this.toLabel.Text="To:";
            // 
            // connectionSecurityLabel
            // 
            this.connectionSecurityLabel.AutoSize=true;
            this.connectionSecurityLabel.Location=new System.Drawing.Point(23, 146);
            this.connectionSecurityLabel.Name="connectionSecurityLabel";
            this.connectionSecurityLabel.Size=new System.Drawing.Size(103, 13);
            this.connectionSecurityLabel.TabIndex=22;
            this.connectionSecurityLabel.Text="Connection security:";
            // 
            // mailServerLabel
            // 
            this.mailServerLabel.AutoSize=true;
            this.mailServerLabel.Location=new System.Drawing.Point(279, 120);
            this.mailServerLabel.Name="mailServerLabel";
            this.mailServerLabel.Size=new System.Drawing.Size(63, 13);
            this.mailServerLabel.TabIndex=21;
            this.mailServerLabel.Text="Mail server:";
            // 
            // mailServerPortLabel
            // 
            this.mailServerPortLabel.AutoSize=true;
            this.mailServerPortLabel.Location=new System.Drawing.Point(23, 119);
            this.mailServerPortLabel.Name="mailServerPortLabel";
            this.mailServerPortLabel.Size=new System.Drawing.Size(109, 13);
            this.mailServerPortLabel.TabIndex=19;
            this.mailServerPortLabel.Text="Mail server port number:";
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize=true;
            this.fromLabel.Location=new System.Drawing.Point(22, 11);
            this.fromLabel.Name="fromLabel";
            this.fromLabel.Size=new System.Drawing.Size(33, 13);
            this.fromLabel.TabIndex=13;
            this.fromLabel.Text="From:";
            // 
            // localMachinePanel
            // 
            this.localMachinePanel.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.localMachinePanel.Controls.Add(this.savePathTextBox);
            this.localMachinePanel.Controls.Add(this.browseButton);
            this.localMachinePanel.Controls.Add(this.savePathLabel);
            this.localMachinePanel.Location=new System.Drawing.Point(3, 3);
            this.localMachinePanel.Name="localMachinePanel";
            this.localMachinePanel.Size=new System.Drawing.Size(508, 50);
            this.localMachinePanel.TabIndex=1;
            // 
            // savePathTextBox
            // 
            this.savePathTextBox.AutoCompleteMode=System.Windows.Forms.AutoCompleteMode.Suggest;
            this.savePathTextBox.AutoCompleteSource=System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.savePathTextBox.CueBannerText=null;
            this.savePathTextBox.Location=new System.Drawing.Point(25, 27);
            this.savePathTextBox.MaxLength=247;
            this.savePathTextBox.Name="savePathTextBox";
            this.savePathTextBox.Size=new System.Drawing.Size(381, 20);
            this.savePathTextBox.TabIndex=6;
            this.savePathTextBox.ToolTipPosition=DSUtilities.Controls.ToolTipPosition.Top;
            this.savePathTextBox.ValidationType=DSUtilities.Controls.ValidationType.PathOnly;
            this.savePathTextBox.TextChanged+=new System.EventHandler(this.textBox_TextChanged);
            this.savePathTextBox.Leave+=new System.EventHandler(this.savePathTextBox_Leave);
            // 
            // browseButton
            // 
            this.browseButton.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.Location=new System.Drawing.Point(422, 26);
            this.browseButton.Name="browseButton";
            this.browseButton.Size=new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex=7;
            this.browseButton.Text="Browse...";
            this.browseButton.UseVisualStyleBackColor=true;
            this.browseButton.Click+=new System.EventHandler(this.browseButton_Click);
            // 
            // savePathLabel
            // 
            this.savePathLabel.AutoSize=true;
            this.savePathLabel.Location=new System.Drawing.Point(22, 6);
            this.savePathLabel.Name="savePathLabel";
            this.savePathLabel.Size=new System.Drawing.Size(76, 13);
            this.savePathLabel.TabIndex=5;
            this.savePathLabel.Text="* Save path:";
            // 
            // ftpServerPanel
            // 
            this.ftpServerPanel.Controls.Add(this.ftpConnectionSettingsControl);
            this.ftpServerPanel.Location=new System.Drawing.Point(3, 59);
            this.ftpServerPanel.Name="ftpServerPanel";
            this.ftpServerPanel.Size=new System.Drawing.Size(508, 230);
            this.ftpServerPanel.TabIndex=2;
            // 
            // ftpConnectionSettingsControl
            // 
            this.ftpConnectionSettingsControl.AnonymousCheckboxText="Anonymous";
            this.ftpConnectionSettingsControl.BackColor=System.Drawing.Color.Transparent;
            this.ftpConnectionSettingsControl.BrowseButtonText="Browse...";
            this.ftpConnectionSettingsControl.FtpAddress="";
            this.ftpConnectionSettingsControl.FtpAddressLabelText="FTP address:";
            this.ftpConnectionSettingsControl.FtpProtocolLabelText="FTP protocol:";
            this.ftpConnectionSettingsControl.FtpProtocolSelectedIndex=0;
            this.ftpConnectionSettingsControl.IsAnonymous=false;
            this.ftpConnectionSettingsControl.IsExplicitOptionChecked=true;
            this.ftpConnectionSettingsControl.IsExplicitOptionVisible=false;
            this.ftpConnectionSettingsControl.IsImplicitOptionChecked=false;
            this.ftpConnectionSettingsControl.IsImplicitOptionVisible=false;
            this.ftpConnectionSettingsControl.IsPassiveMode=true;
            this.ftpConnectionSettingsControl.IsPasswordFieldEnabled=true;
            this.ftpConnectionSettingsControl.IsSource=false;
            this.ftpConnectionSettingsControl.IsUserNameFieldEnabled=true;
            this.ftpConnectionSettingsControl.Location=new System.Drawing.Point(21, 3);
            this.ftpConnectionSettingsControl.Margin=new System.Windows.Forms.Padding(4);
            this.ftpConnectionSettingsControl.Name="ftpConnectionSettingsControl";
            this.ftpConnectionSettingsControl.Password="";
            this.ftpConnectionSettingsControl.PasswordLabelText="Password:";
            this.ftpConnectionSettingsControl.Port="21";
            this.ftpConnectionSettingsControl.PortLabelText="* Port:";
            this.ftpConnectionSettingsControl.RemoteFolderLabelText="Remote folder:";
            this.ftpConnectionSettingsControl.RemoteFolderPath="/";
            this.ftpConnectionSettingsControl.Size=new System.Drawing.Size(430, 226);
            this.ftpConnectionSettingsControl.TabIndex=8;
            this.ftpConnectionSettingsControl.TestFtpConnectionButtonText="Test";
            this.ftpConnectionSettingsControl.TransferProtocol=FtpTransferCore.FtpComponentContract.Enums.TransferProtocol.Ftp;
            this.ftpConnectionSettingsControl.UsePassiveModeCheckboxText="Use passive mode";
            this.ftpConnectionSettingsControl.UserName="";
            this.ftpConnectionSettingsControl.UserNameLabelText="User name:";
            this.ftpConnectionSettingsControl.UseSystemPasswordFormat=true;
            // 
            // overwritePanel
            // 
            this.overwritePanel.Controls.Add(this.overwriteReportsRadioButton);
            this.overwritePanel.Controls.Add(this.newReportRadioButton);
            this.overwritePanel.Controls.Add(this.overwriteGroupLine);
            this.overwritePanel.Controls.Add(this.overwriteLabel);
            this.overwritePanel.Location=new System.Drawing.Point(3, 295);
            this.overwritePanel.Name="overwritePanel";
            this.overwritePanel.Size=new System.Drawing.Size(513, 74);
            this.overwritePanel.TabIndex=3;
            // 
            // overwriteReportsRadioButton
            // 
            this.overwriteReportsRadioButton.AutoSize=true;
            this.overwriteReportsRadioButton.Location=new System.Drawing.Point(25, 44);
            this.overwriteReportsRadioButton.Name="overwriteReportsRadioButton";
            this.overwriteReportsRadioButton.Size=new System.Drawing.Size(353, 17);
            this.overwriteReportsRadioButton.TabIndex=11;
            this.overwriteReportsRadioButton.TabStop=true;
            this.overwriteReportsRadioButton.Text="Overwrite existing report files with same name (report file from last execution)";
            this.overwriteReportsRadioButton.UseVisualStyleBackColor=true;
            // 
            // newReportRadioButton
            // 
            this.newReportRadioButton.AutoSize=true;
            this.newReportRadioButton.Location=new System.Drawing.Point(25, 25);
            this.newReportRadioButton.Name="newReportRadioButton";
            this.newReportRadioButton.Size=new System.Drawing.Size(143, 17);
            this.newReportRadioButton.TabIndex=10;
            this.newReportRadioButton.TabStop=true;
            this.newReportRadioButton.Text="Create a new report file";
            this.newReportRadioButton.UseVisualStyleBackColor=true;
            // 
            // overwriteGroupLine
            // 
            this.overwriteGroupLine.Anchor=System.Windows.Forms.AnchorStyles.Top;
            this.overwriteGroupLine.CustomXmlPath=null;
            this.overwriteGroupLine.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.overwriteGroupLine.LineColor=System.Drawing.SystemColors.ControlDark;
            this.overwriteGroupLine.Location=new System.Drawing.Point(148, 11);
            this.overwriteGroupLine.Name="overwriteGroupLine";
            this.overwriteGroupLine.SelectedTheme=DSUtilities.Controls.Themes.ControlsTheme.Theme1;
            this.overwriteGroupLine.Size=new System.Drawing.Size(365, 2);
            this.overwriteGroupLine.TabIndex=1;
            // 
            // overwriteLabel
            // 
            this.overwriteLabel.AutoSize=true;
            this.overwriteLabel.Location=new System.Drawing.Point(4, 3);
            this.overwriteLabel.Name="overwriteLabel";
            this.overwriteLabel.Size=new System.Drawing.Size(143, 13);
            this.overwriteLabel.TabIndex=9;
            this.overwriteLabel.Text="Overwrite existing report files";
            // 
            // mailServerInfoTip
            // 
            this.mailServerInfoTip.Image=((System.Drawing.Image)(resources.GetObject("nQQFQlfeeD.Image")));
            this.mailServerInfoTip.InfoTipText="JScy7FaiCIx6GdO8wDvXlM3HgBordwvH34FoP0DKuNBQ6kgE3Pl5qU2xIbGewSD37jCBmbYYP5Yj6bPT"+
"VU2vWvJiW3QtgURQFS2E9KZGcYvPATl4RL/SIul8CwtYMb8oZADmd5+BwcSdDozBG81x1rMEAzjLl+lI"+
"TG+pWcE1zo8=";
            this.mailServerInfoTip.InfoTipTitle="";
            this.mailServerInfoTip.InitialImage=((System.Drawing.Image)(resources.GetObject("nQQFQlfeeD.InitialImage")));
            this.mailServerInfoTip.Location=new System.Drawing.Point(246, 119);
            this.mailServerInfoTip.Name="mailServerInfoTip";
            this.mailServerInfoTip.Size=new System.Drawing.Size(14, 14);
            this.mailServerInfoTip.SizeMode=System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.mailServerInfoTip.TabIndex=7;
            this.mailServerInfoTip.TabStop=false;
            // 
            // saveLocationComboBox
            // 
            this.saveLocationComboBox.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.saveLocationComboBox.FormattingEnabled=true;
            this.saveLocationComboBox.Location=new System.Drawing.Point(125, 72);
            this.saveLocationComboBox.Name="saveLocationComboBox";
            this.saveLocationComboBox.SelectedReportSaveLocation=TransferProfiles.ReportSaveLocation.LocalMachine;
            this.saveLocationComboBox.Size=new System.Drawing.Size(201, 21);
            this.saveLocationComboBox.TabIndex=3;
            this.saveLocationComboBox.SelectedIndexChanged+=new System.EventHandler(this.saveLocationComboBox_SelectedIndexChanged);
            // 
            // TransferReportSettingsForm
            // 
            this.AcceptButton=this.saveButton;
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor=System.Drawing.SystemColors.Window;
            this.CancelButton=this.cancelButton;
            this.ClientSize=new System.Drawing.Size(548, 561);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Name="TransferReportSettingsForm";
            this.ShowIcon=false;
            this.ShowInTaskbar=false;
            this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text="Report Settings";
            this.HelpRequested+=new System.Windows.Forms.HelpEventHandler(this.TransferReportSettingsForm_HelpRequested);
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.scrollPanel.PerformLayout();
            this.settingsTableLayoutPanel.ResumeLayout(false);
            this.emailServerPanel.ResumeLayout(false);
            this.emailServerPanel.PerformLayout();
            this.localMachinePanel.ResumeLayout(false);
            this.localMachinePanel.PerformLayout();
            this.ftpServerPanel.ResumeLayout(false);
            this.overwritePanel.ResumeLayout(false);
            this.overwritePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailServerInfoTip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label titleLabel;
        /// <summary>
        /// Besides browsing, its SelectedPath holds the fallback path used when the save path box
        /// is empty.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// The single error display for this form's own fields, created inside components.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel scrollPanel;
        private System.Windows.Forms.TableLayoutPanel settingsTableLayoutPanel;
        private System.Windows.Forms.Panel localMachinePanel;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label savePathLabel;
        private System.Windows.Forms.Panel ftpServerPanel;
        private ConnectionProfileManager.FtpConnection.FtpConnectionSettingsControl ftpConnectionSettingsControl;
        private System.Windows.Forms.Panel overwritePanel;
        private System.Windows.Forms.RadioButton overwriteReportsRadioButton;
        private System.Windows.Forms.RadioButton newReportRadioButton;
        private DSUtilities.Controls.GroupLine overwriteGroupLine;
        private System.Windows.Forms.Label overwriteLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private ConnectionProfileManager.ComboBoxes.SaveLocationComboBox saveLocationComboBox;
        private System.Windows.Forms.ComboBox outputWhenComboBox;
        private DSUtilities.Controls.GroupLine saveReportGroupLine;
        private System.Windows.Forms.Label saveReportToFolderLabel;
        private System.Windows.Forms.Label saveReportToLabel;
        private System.Windows.Forms.Label outputWhenLabel;
        private System.Windows.Forms.Panel emailServerPanel;
        private System.Windows.Forms.TextBox mailUserNameTextBox;
        private System.Windows.Forms.Label mailPasswordLabel;
        private System.Windows.Forms.Label mailUserNameLabel;
        private System.Windows.Forms.CheckBox requiresAuthenticationCheckBox;
        /// <summary>
        /// Shows the mail server address error in place of mailServerTextBox.
        /// </summary>
        private DSUtilities.Controls.InfoTip mailServerInfoTip;
        private ConnectionProfileManager.ComboBoxes.ConnectionSecurityComboBox connectionSecurityComboBox;
        private System.Windows.Forms.Button checkEmailSettingsButton;
        private System.Windows.Forms.TextBox subjectTextBox;
        private DSUtilities.Controls.PortTextBox mailServerPortTextBox;
        private System.Windows.Forms.TextBox mailServerTextBox;
        private DSUtilities.Controls.BalloonToolTipTextBox toTextBox;
        private DSUtilities.Controls.BalloonToolTipTextBox fromTextBox;
        private System.Windows.Forms.Label outgoingMailServerLabel;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.Label connectionSecurityLabel;
        private System.Windows.Forms.Label mailServerLabel;
        private System.Windows.Forms.Label mailServerPortLabel;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.Button resetButton;
        private DSUtilities.Controls.PathTextBox savePathTextBox;
        private System.Windows.Forms.TextBox mailPasswordTextBox;
    }
}
