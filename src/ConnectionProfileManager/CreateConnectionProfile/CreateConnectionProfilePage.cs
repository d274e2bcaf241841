/*
 * Shows the create-profile wizard page as a WinForms control: a profile-name box and a group of
 * radio buttons that choose what happens once the profile is created. The control holds no rules
 * of its own. It forwards page-shown, validation, page-data and name-box events to a
 * CreateConnectionProfilePageLogic that it builds in its constructor. That logic reads the box and
 * radio states back through ICreateConnectionProfilePage, and the page's error provider reports
 * problems with the name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConnectionProfileManager.EditConnectionProfile;
using DSUtilities.Controls;
using DSUtilities.IO;
using DSUtilities.Templates.Wizard;

namespace ConnectionProfileManager.CreateConnectionProfile
{
	public sealed class CreateConnectionProfilePage : Page, ICreateConnectionProfilePage
	{
		private readonly IPageNavigator m_PageNavigator;
		private CreateConnectionProfilePageLogic m_ConnectionProfilePageLogic;
		private IContainer m_Components;
		private Label m_Instructions;
		private Label m_ProfileNameInstruction;
		private RadioButton m_RunAutomatedTransferRules;
		private RadioButton m_CreateAnotherProfile;
		private RadioButton m_DisplayProfileProperties;
		private BalloonToolTipTextBox m_ProfileName;
		private ErrorProvider m_ErrorProvider;
		public RadioButton rbtnOpenConnection;
		private Panel pnlAction;
		private bool m_IsQuickConnectProfileSelected;

		public CreateConnectionProfilePage(IPageNavigator pageNavigator)
		{
			InitializeComponent();

			m_PageNavigator = pageNavigator;
			// The logic receives this page as its view, so the designer controls must exist before
			// it is built; that is why InitializeComponent runs first.
			m_ConnectionProfilePageLogic = new CreateConnectionProfilePageLogic(
				this,
				ProfileManager.Instance,
				new EditConnectionProfile.MessageBox(),
				IOFactory.Instance.CreateDirectoryValidator(),
				new ProfileNameCreator()
			);
		}

		public override IPageNavigator PageNavigator
		{
			get { return m_PageNavigator; }
		}

		/// <summary>
		/// Set from outside before the page is shown; OnPageShown reads it to decide whether the
		/// automated-transfer option is offered.
		/// </summary>
		public bool IsQuickConnectProfileSelected
		{
			get { return m_IsQuickConnectProfileSelected; }
			set { m_IsQuickConnectProfileSelected = value; }
		}

		public string ProfileName
		{
			get { return m_ProfileName.Text; }
			set { m_ProfileName.Text = value; }
		}

		public bool IsOpenConnectionSelected
		{
			get { return rbtnOpenConnection.Checked; }
		}

		public bool IsCreateAnotherProfileSelected
		{
			get { return m_CreateAnotherProfile.Checked; }
		}

		public bool IsDisplayProfilePropertiesSelected
		{
			get { return m_DisplayProfileProperties.Checked; }
		}

		public void ClearErrorProvider()
		{
			m_ErrorProvider.Clear();
		}

		/// <summary>
		/// Attaches the message to the name box rather than to the page, and moves focus there so
		/// the user can correct the name at once.
		/// </summary>
		public void ShowErrorProvider(string message)
		{
			m_ErrorProvider.SetError(m_ProfileName, message);
			m_ProfileName.Focus();
		}

		public override IPageData GetPageData()
		{
			return m_ConnectionProfilePageLogic.GetPageData();
		}

		public override bool ValidatePage()
		{
			return m_ConnectionProfilePageLogic.ValidatePage();
		}

		protected override void OnPageShown()
		{
			// Quick-connect profiles hide the automated-transfer option and force Open Connection,
			// so the hidden button cannot stay checked and be reported by the logic's action
			// lookup.
			if (IsQuickConnectProfileSelected)
			{
				m_RunAutomatedTransferRules.Visible = false;
				rbtnOpenConnection.Checked = true;
			}
			else
			{
				m_RunAutomatedTransferRules.Visible = true;
			}

			// Runs after the radio adjustments, so each time the page appears the logic clears old
			// errors and, if the name is untouched, fills in a default.
			m_ConnectionProfilePageLogic.PageShown();
		}

		private void profileName_TextChanged(object sender, System.EventArgs e)
		{
			m_ConnectionProfilePageLogic.ProfileNameTextChanged();
		}

		/// <summary>
		/// Wired to the box's Leave event, so it fires when focus moves off the name box.
		/// </summary>
		private void profileName_LostFocus(object sender, System.EventArgs e)
		{
			m_ConnectionProfilePageLogic.ProfileNameLostFocus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Components != null)
			{
				m_Components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The four radio buttons share pnlAction, which makes them one exclusive group, and Open
		/// Connection starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_Components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateConnectionProfilePage));
			this.m_Instructions = new System.Windows.Forms.Label();
			this.m_ProfileNameInstruction = new System.Windows.Forms.Label();
			this.rbtnOpenConnection = new System.Windows.Forms.RadioButton();
			this.m_RunAutomatedTransferRules = new System.Windows.Forms.RadioButton();
			this.m_CreateAnotherProfile = new System.Windows.Forms.RadioButton();
			this.m_DisplayProfileProperties = new System.Windows.Forms.RadioButton();
			this.m_ProfileName = new DSUtilities.Controls.BalloonToolTipTextBox();
			this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.m_Components);
			this.pnlAction = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.pnlAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_Instructions
			// 
			resources.ApplyResources(this.m_Instructions, "m_Instructions");
			this.m_Instructions.Name = "m_Instructions";
			// 
			// m_ProfileNameInstruction
			// 
			resources.ApplyResources(this.m_ProfileNameInstruction, "m_ProfileNameInstruction");
			this.m_ProfileNameInstruction.Name = "m_ProfileNameInstruction";
			// 
			// rbtnOpenConnection
			// 
			resources.ApplyResources(this.rbtnOpenConnection, "rbtnOpenConnection");
			this.rbtnOpenConnection.Checked = true;
			this.rbtnOpenConnection.Name = "rbtnOpenConnection";
			this.rbtnOpenConnection.TabStop = true;
			this.rbtnOpenConnection.UseVisualStyleBackColor = true;
			// 
			// m_RunAutomatedTransferRules
			// 
			resources.ApplyResources(this.m_RunAutomatedTransferRules, "m_RunAutomatedTransferRules");
			this.m_RunAutomatedTransferRules.Name = "m_RunAutomatedTransferRules";
			this.m_RunAutomatedTransferRules.UseVisualStyleBackColor = true;
			// 
			// m_CreateAnotherProfile
			// 
			resources.ApplyResources(this.m_CreateAnotherProfile, "m_CreateAnotherProfile");
			this.m_CreateAnotherProfile.Name = "m_CreateAnotherProfile";
			this.m_CreateAnotherProfile.UseVisualStyleBackColor = true;
			// 
			// m_DisplayProfileProperties
			// 
			resources.ApplyResources(this.m_DisplayProfileProperties, "m_DisplayProfileProperties");
			this.m_DisplayProfileProperties.Name = "m_DisplayProfileProperties";
			this.m_DisplayProfileProperties.UseVisualStyleBackColor = true;
			// 
			// m_ProfileName
			// 
			resources.ApplyResources(this.m_ProfileName, "m_ProfileName");
			this.m_ProfileName.Name = "m_ProfileName";
			this.m_ProfileName.TextChanged += new System.EventHandler(this.profileName_TextChanged);
			this.m_ProfileName.Leave += new System.EventHandler(this.profileName_LostFocus);
			// 
			// m_ErrorProvider
			// 
			this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.m_ErrorProvider.ContainerControl = this;
			// 
			// pnlAction
			// 
			this.pnlAction.Controls.Add(this.m_ProfileNameInstruction);
			this.pnlAction.Controls.Add(this.rbtnOpenConnection);
			this.pnlAction.Controls.Add(this.m_DisplayProfileProperties);
			this.pnlAction.Controls.Add(this.m_RunAutomatedTransferRules);
			this.pnlAction.Controls.Add(this.m_CreateAnotherProfile);
			resources.ApplyResources(this.pnlAction, "pnlAction");
			this.pnlAction.Name = "pnlAction";
			// 
			// CreateConnectionProfilePage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.pnlAction);
			this.Controls.Add(this.m_ProfileName);
			this.Controls.Add(this.m_Instructions);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "CreateConnectionProfilePage";
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.pnlAction.ResumeLayout(false);
			this.pnlAction.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
