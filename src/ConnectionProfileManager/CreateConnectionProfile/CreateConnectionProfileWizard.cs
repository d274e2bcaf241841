using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConnectionProfileManager.LocalFolderSettings;
using DSUtilities;
using DSUtilities.Templates.Wizard;
using Resources;
using TransferProfiles;

namespace ConnectionProfileManager.CreateConnectionProfile
{
    /// <summary>
    /// Windows Forms shell for the connection profile wizard. It exposes buttons and window
    /// geometry through ICreateConnectionProfileWizard and forwards every click to
    /// CreateConnectionProfileWizardLogic, which decides what happens.
    /// </summary>
    public sealed class CreateConnectionProfileWizard : WizardTemplate, ICreateConnectionProfileWizard
    {
        private readonly CreateConnectionProfileWizardLogic _logic;

        private IContainer components;
        private Button btnHelp;


        public CreateConnectionProfileWizard()
        {
            InitializeComponent();

            //Set WizardInterface that is used to give instructions to this component.
            _logic = new CreateConnectionProfileWizardLogic
                (this,
                 new SelectConnectionTypePage(new SelectConnectionTypePageNavigator(this)),
                 new PcToPcConnectionPage(new ConnectionPageNavigator(this)),
                 new PcToFtpConnectionPage(new ConnectionPageNavigator(this)),
                 new FtpToFtpConnectionPage(new ConnectionPageNavigator(this)),
                 new CreateConnectionProfilePage(new CreateConnectionProfilePageNavigator(this)),
                 new AutomatedProfileSettingsPage(new AutomatedProfileSettingsPageNavigator(this)));
        }


        #region Properties

        #region View Properties

        public bool IsBackButtonVisible
        {
            get => btnBack.Visible;
            set => btnBack.Visible = value;
        }


        public string MainInstruction
        {
            get => lblMainInstruction.Text;
            set => lblMainInstruction.Text = value;
        }


        public bool IsButtonHelpVisible
        {
            get => btnHelp.Visible;
            set => btnHelp.Visible = value;
        }


        public bool IsCreateButtonVisible
        {

            get => btnFinish.Visible;
            set => btnFinish.Visible = value;
        }


        public bool IsNextButtonVisible
        {
            get => btnNext.Visible;
            set => btnNext.Visible = value;
        }


        public bool IsCancelButtonEnabled
        {
            // Clearing CancelButton stops Escape from closing the form while the Cancel button
            // stays visible and clickable. A page raises this when it wants to use Escape for
            // itself.
            set => CancelButton = value ? btnCancel : null;
        }


        public bool IsNextButtonEnabled
        {
            get => btnNext.Enabled;
            set => btnNext.Enabled = value;
        }


        public bool IsCreateButtonEnabled
        {
            get => btnFinish.Enabled;
            set => btnFinish.Enabled = value;
        }


        /// <summary>
        /// Explicit implementation so the logic can set the form's DialogResult through the
        /// interface. Setting it to OK closes a modal dialog.
        /// </summary>
        DialogResult ICreateConnectionProfileWizard.DialogResult
        {
            get => base.DialogResult;
            set => base.DialogResult = value;
        }

        #endregion View Properties

        #region Properties to pass between pages

        /// <summary>
        /// The TransferProfile that results from a successful run of this component (i.e. when the user clicks the 'Finish' button).    
        /// </summary>
        public ITransferProfile TransferProfile { get; set; }

        public CreateConnectionProfileAction CreateConnectionProfileAction { get; set; }
        #endregion

        #endregion Properties


        #region Methods

        public void ActivateButton(CreateConnectionProfileWizardButton button)
        {
            _logic.ActivateButton(button);
        }


        /// <summary>
        /// Sets the Accept button to the 'Next' button.
        /// </summary>
        public void SetNextButtonAsAcceptButton()
        {
            AcceptButton = btnNext;
        }


        #region Set the size of the form.
        /// <summary>
        /// Increases the height of the form to fit the page's requested height, respecting the DPI settings of the said page.
        /// </summary>
        public void IncreaseHeight(int pageHeight)
        {

            // The window may only grow if the bottom edge would pass the primary screen's working
            // area. Otherwise it is moved up first, and capped at the working-area height if even
            // that is too little.
            var newHeight = GetNewHeight(pageHeight);

            // Saves the current Y before any move, so ResetHeight can put the window back here.
            _savedLocationY = Location.Y;

            var workingAreaHeight = Screen.PrimaryScreen.WorkingArea.Height;
            if(Location.Y + newHeight >= workingAreaHeight)
            {
                if(workingAreaHeight > newHeight)
                {
                    var yShiftedUp = GetYShiftedUp(newHeight);
                    SetNewYWithoutChangingCurrentY(yShiftedUp);
                    Height = newHeight;
                }
                else
                {
                    // The page is taller than the whole working area, so the window is pinned near
                    // the top (2 pixels at 100% DPI) and given the full working-area height.
                    var yShiftedUp = (int)(2 * DpiScaleFactors.ScaleFactorY);
                    SetNewYWithoutChangingCurrentY(yShiftedUp);
                    Height = workingAreaHeight;
                }
            }
            else
            {
                Height = newHeight;
            }
        }


        /// <summary>
        /// Gets the new height for the window
        /// </summary>
        private int GetNewHeight(int pageHeight)
        {
            // Both the heading allowance and the page height are scaled by the Y DPI factor. For
            // example, at 150% a 400-pixel page becomes 600, and the heading becomes 37.
            var sharedProfileHeadingHeight = (int)(25 * DpiScaleFactors.ScaleFactorY); //Hard coded to be the same as the source/destination folder heading case. Refactor if changed!
            var originalBottomButtonHeight = pnlBottomButtons.Height;
            var pageHeightWithDpi = (int)(pageHeight * DpiScaleFactors.ScaleFactorY);
            // The bottom panel height is counted twice, once as originalBottomButtonHeight and
            // once directly. Changing either term changes every enlarged height.
            var newHeight = sharedProfileHeadingHeight + originalBottomButtonHeight + pageHeightWithDpi + pnlBottomButtons.Height + 2; // 2 is fudge for scaling error in the UI bottom panel. Found to be necessary in high DPI
            return newHeight;
        }


        /// <summary>
        /// Gets the Y co-ordinate that the window should be shifted up my to be visible on the screen.
        /// </summary>
        private int GetYShiftedUp(int newHeight)
        {
            // Moves the top edge up by the amount the window grows. When the growth is larger than
            // the current Y, the window stops at the top of the screen.
            var changeInWindowHeight = (newHeight - Height);
            return Math.Max(0, Location.Y - changeInWindowHeight);
        }


        /// <summary>
        /// The handler is detached while the form is moved so this automatic shift does not
        /// overwrite the saved Y. ResetHeight can then return the window to where it was.
        /// </summary>
        private void SetNewYWithoutChangingCurrentY(int yShiftedUp)
        {
            LocationChanged -= CreateConnectionProfileWizard_LocationChanged;
            Location = new Point(Location.X, yShiftedUp);
            LocationChanged += CreateConnectionProfileWizard_LocationChanged;
        }
        #endregion


        /// <summary>
        /// Resets the height of the wizard window to be the default height.
        /// </summary>
        public void ResetHeight()
        {
            // Nothing to undo if the height was never increased. This also skips moving the window
            // back.
            if(Height == _originalHeight)
            {
                return;
            }
            Height = _originalHeight;
            // Restores the Y saved by IncreaseHeight, or the one recorded by the LocationChanged
            // handler, which keeps any move the user made in between.
            Location = new Point(Location.X, _savedLocationY);
        }


        /// <summary>
        /// Sets the Accept button to the 'Create' button.
        /// </summary>
        public void SetCreateButtonAsAcceptButton()
        {
            AcceptButton = btnFinish;
        }

        #endregion Methods


        #region Event handlers

        /// <summary>
        /// An event handler for Form Load.
        /// </summary>
        private void CreateConnectionProfileWizard_Load(object sender, EventArgs e)
        {
            _logic.Load();
            // The default height is captured after the logic's Load, so ResetHeight returns to
            // this size.
            _originalHeight = Height;
        }


        /// <summary>
        /// An event handler that occurs when the 'Next' Button is clicked.
        /// </summary>
        protected override void btnNext_Click(object sender, EventArgs e)
        {
            // This seems to fix the case where the wizard on a secondary monitor does not register the next button click
            btnNext.Focus();

            _logic.NextClick();
        }


        /// <summary>
        /// An event handler that occurs when the 'Back' Button is clicked.
        /// </summary>
        protected override void btnBack_Click(object sender, EventArgs e)
        {
            // This seems to fix the case where the wizard on a secondary monitor does not register the back button click
            btnBack.Focus();

            _logic.BackClick();
        }


        /// <summary>
        /// An event handler for CREATE click.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            _logic.CreateClick();
        }


        private void OnbtnHelpClick(object sender, EventArgs e)
        {
            _logic.OnbtnHelpClick(CurrentPage);
        }


        //The y of the wizard window. Used to go back to the original position after an increase then reset of the height.
        private int _savedLocationY;
        private int _originalHeight;


        //I needed to store the location when the location change through my logic, so that the original position can be restored after a height increase then reset. 
        private void CreateConnectionProfileWizard_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the saved Y in step with moves made by the user. Moves made by
            // SetNewYWithoutChangingCurrentY are excluded because the handler is detached during
            // them.
            _savedLocationY = Location.Y;
        }


        //Gets called when the user clicks on the help icon, and hence wants the help bubble to appear
        private void CreateConnectionProfileWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The title-bar help button and the Help button open the same page-specific help.
            _logic.OnbtnHelpClick(CurrentPage);
        }

        #endregion Event handlers


        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose


        #region Component Designer generated code

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CreateConnectionProfileWizard));
            btnHelp = new Button();
            pnlBottomButtons.SuspendLayout();
            SuspendLayout();
            // 
            // pnlBottomButtons
            // 
            pnlBottomButtons.Controls.Add(btnHelp);
            resources.ApplyResources(pnlBottomButtons, StringPool.ReadString(4397));
            pnlBottomButtons.Controls.SetChildIndex(btnFinish, 0);
            pnlBottomButtons.Controls.SetChildIndex(btnCancel, 0);
            pnlBottomButtons.Controls.SetChildIndex(btnNext, 0);
            pnlBottomButtons.Controls.SetChildIndex(btnBack, 0);
            pnlBottomButtons.Controls.SetChildIndex(btnHelp, 0);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, StringPool.ReadString(572));
            // 
            // pnlBase
            // 
            pnlBase.BorderStyle = BorderStyle.None;
            resources.ApplyResources(pnlBase, StringPool.ReadString(4430));
            // 
            // btnBack
            // 
            resources.ApplyResources(btnBack, StringPool.ReadString(4445));
            // 
            // btnNext
            // 
            resources.ApplyResources(btnNext, StringPool.ReadString(4460));
            // 
            // btnFinish
            // 
            resources.ApplyResources(btnFinish, StringPool.ReadString(4475));
            btnFinish.Click += btnFinish_Click;
            // 
            // btnHelp
            // 
            resources.ApplyResources(btnHelp, StringPool.ReadString(4494));
            btnHelp.Name = StringPool.ReadString(4494);
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += OnbtnHelpClick;
            // 
            // CreateConnectionProfileWizard
            // 
            AcceptButton = btnNext;
            resources.ApplyResources(this, StringPool.ReadString(4331));
            AutoScaleMode = AutoScaleMode.Font;
            Name = StringPool.ReadString(4509);
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += CreateConnectionProfileWizard_Load;
            LocationChanged += CreateConnectionProfileWizard_LocationChanged;
            HelpRequested += CreateConnectionProfileWizard_HelpRequested;
            pnlBottomButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
