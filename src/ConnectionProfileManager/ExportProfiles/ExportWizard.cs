/*
 * A fixed-size wizard form that hosts two pages in its page container: a backup location page that
 * is shown first, and a hidden backup progress page whose status changes drive the title and the
 * buttons. The finish button moves to the next page through the base wizard, the cancel button
 * closes the form, and a back request from the progress page also closes it. Colours follow the
 * system theme and are worked out again whenever Windows reports a visual style or colour change.
 * That subscription is held from construction until the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BackupProgress;
using BackupWizardFlow;
using BackupWizardNavigation;
using BackupWizardPages;
using DSUtilities;
using DSUtilities.Templates.Wizard;
using Localization;
using Microsoft.Win32;
using Resources;

namespace ConnectionProfileManager.ExportProfiles
{
    public sealed partial class ExportWizard : Wizard
    {
        private readonly Pen bottomLinePen;
        private readonly Color pageTitleColor = Color.FromArgb(0, 51, 153);
        private VisualTheme foregroundStyle;
        private BackupProgressPage finishPage;
        private IContainer components;
        private Label pageTitle;
        private Panel bottomPanel;
        private Button cancelButton;
        private Button finishButton;
        private Panel pageContainer;

        /// <summary>
        /// InitializeComponent must run first because SetActivePaletteForForeground writes to
        /// pageTitle.
        /// </summary>
        public ExportWizard()
        {
            InitializeComponent();
            bottomLinePen = new Pen(Color.FromArgb(255, 223, 223, 223));

            SystemEvents.UserPreferenceChanged += OnSystemEventsOnUserPreferenceChanged;
            SetActivePaletteForForeground();
        }

        /// <summary>
        /// Clearing it only detaches the button from the form's Escape key; the button itself stays
        /// enabled and clickable.
        /// </summary>
        internal bool IsCancelEnabled
        {
            set { CancelButton = value ? cancelButton : null; }
        }

        /// <summary>
        /// The base PageContainer is assigned before any page is added, and the location page is
        /// added before the hidden progress page.
        /// </summary>
        private void OnWizardOnLoad(object sender, EventArgs eventArgs)
        {
            base.PageContainer = pageContainer;
            LoadFirstPage();
            LoadFinishPage();
        }

        private void LoadFirstPage()
        {
            var page = new BackupLocationPage(new BackupWizardNavigator(this));
            page.PageStatusChanged += PageStatusHandler;
            page.Visible = true;
            AddPage(page);
        }

        /// <summary>
        /// Any status change on the location page restores the wizard title and enables cancel
        /// again.
        /// </summary>
        private void PageStatusHandler(object sender, PageStatusChangedEventArgs pageStatusChangedEventArgs)
        {
            pageTitle.Text = LocalizedStrings.BackupWizardTitle();
            cancelButton.Enabled = true;
        }

        private void LoadFinishPage()
        {
            finishPage = new BackupProgressPage(new BackupPageNavigator(this));
            finishPage.AddBackRequestedHandler(OnFinishPageClosed);
            finishPage.PageStatusChanged += OnFinishPageStatusChanged;
            finishPage.Visible = false;
            AddPage(finishPage);
        }

        private void OnFinishPageClosed(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On success the cancel button becomes the Enter target and takes focus, and the finish
        /// button is hidden. Failure and cancellation relabel it as a close button. Other statuses
        /// change nothing.
        /// </summary>
        private void OnFinishPageStatusChanged(object sender, PageStatusChangedEventArgs pageStatusChangedEventArgs)
        {
            switch (pageStatusChangedEventArgs.NewStatus)
            {
                case PageStatus.Success:
                    pageTitle.Text = LocalizedStrings.BackupSucceededTitle();
                    AcceptButton = cancelButton;
                    cancelButton.Focus();
                    finishButton.Visible = false;
                    break;
                case PageStatus.Failed:
                    cancelButton.Text = LocalizedStrings.BackupCloseButtonText();
                    pageTitle.Text = LocalizedStrings.BackupFailedTitle();
                    break;
                case PageStatus.Cancelled:
                    cancelButton.Text = LocalizedStrings.BackupCloseButtonText();
                    pageTitle.Text = LocalizedStrings.BackupCancelledTitle();
                    break;
            }
        }

        private void OnGroupBoxPaint(object sender, PaintEventArgs e)
        {
            if (!VisualStyleRenderer.IsSupported)
                return;

            // bottomLinePen is created after InitializeComponent, which wires this Paint handler,
            // so a paint before construction completes finds it null.
            if (bottomLinePen == null)
                return;

            DrawBottomLine(e.Graphics);
        }

        /// <summary>
        /// ClientRectangle starts at 0,0, so this draws a horizontal line along the panel's top
        /// edge with its length scaled by the DPI factor, for example 600 pixels for a 400-pixel
        /// panel at 1.5.
        /// </summary>
        private void DrawBottomLine(Graphics g)
        {
            var clientRectangle = bottomPanel.ClientRectangle;

            g.DrawLine(bottomLinePen, clientRectangle.X*(float)DpiScaleFactors.ScaleFactorX, clientRectangle.Y*(float)DpiScaleFactors.ScaleFactorY,
                       clientRectangle.Width*(float)DpiScaleFactors.ScaleFactorX, 0f);
        }

        private void OnSystemEventsOnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs userPreferenceChangedEventArgs)
        {
            switch (userPreferenceChangedEventArgs.Category)
            {
                case UserPreferenceCategory.VisualStyle:
                case UserPreferenceCategory.Color:
                    SetActivePaletteForForeground();
                    break;
            }
        }

        /// <summary>
        /// High contrast is checked first, so it takes precedence over visual styles. Only the
        /// visual-style theme uses the fixed title colour on a white background.
        /// </summary>
        private void SetActivePaletteForForeground()
        {
            if (SystemInformation.HighContrast)
                foregroundStyle = VisualTheme.HighContrast;
            else
                foregroundStyle = VisualStyleRenderer.IsSupported ? VisualTheme.VisualStyle : VisualTheme.Generic;

            switch (foregroundStyle)
            {
                case VisualTheme.VisualStyle:
                    pageTitle.ForeColor = pageTitleColor;
                    BackColor = Color.White;
                    break;
                case VisualTheme.Generic:
                case VisualTheme.HighContrast:
                    pageTitle.ForeColor = SystemColors.ControlText;
                    BackColor = SystemColors.Control;
                    break;
            }
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            var currentNextPage = MoveNext();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// SystemEvents is static, so the handler must be detached here or the static event keeps a
        /// reference to the closed form.
        /// </summary>
        private void OnWizardClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= OnSystemEventsOnUserPreferenceChanged;
        }

        /// <summary>
        /// The pen created in the constructor belongs to the form and is freed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                bottomLinePen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Paint handler and both button handlers are wired here. finishButton starts as the
        /// Enter target, and cancelButton, with DialogResult Cancel, is the Escape target.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ExportWizard));
            pageTitle = new Label();
            bottomPanel = new Panel();
            finishButton = new Button();
            cancelButton = new Button();
            pageContainer = new Panel();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // pageTitle
            // 
            resources.ApplyResources(pageTitle, StringPool.ReadString(13388));
            pageTitle.ForeColor = Color.FromArgb(0, 51, 153);
            pageTitle.Name = StringPool.ReadString(13388);
            // 
            // bottomPanel
            // 
            bottomPanel.BackColor = SystemColors.Control;
            bottomPanel.Controls.Add(finishButton);
            bottomPanel.Controls.Add(cancelButton);
            resources.ApplyResources(bottomPanel, StringPool.ReadString(4397));
            bottomPanel.Name = StringPool.ReadString(4397);
            bottomPanel.Paint += OnGroupBoxPaint;
            // 
            // finishButton
            // 
            resources.ApplyResources(finishButton, StringPool.ReadString(4460));
            finishButton.Name = StringPool.ReadString(4460);
            finishButton.UseVisualStyleBackColor = true;
            finishButton.Click += OnNextClick;
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, StringPool.ReadString(572));
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = StringPool.ReadString(572);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += OnCancelClick;
            // 
            // pageContainer
            // 
            resources.ApplyResources(pageContainer, StringPool.ReadString(4430));
            pageContainer.Name = StringPool.ReadString(4430);
            // 
            // ExportWizard
            // 
            AcceptButton = finishButton;
            resources.ApplyResources(this, StringPool.ReadString(4331));
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            CancelButton = cancelButton;
            Controls.Add(pageContainer);
            Controls.Add(bottomPanel);
            Controls.Add(pageTitle);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringPool.ReadString(13425);
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += OnWizardClosing;
            Load += OnWizardOnLoad;
            bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
