/*
 * Drives a wizard page where the user sets how an automated transfer between a left and a right
 * client behaves: sync direction, cleanup after transfer, deleting unique files, conflict
 * handling, reports and shutdown. The CheckedChanged handlers set each other's boxes, and each
 * assignment that changes a value fires that box's handler at once, so one click can cascade
 * through several handlers until the states settle. Cleanup and delete-unique are kept apart, and
 * both directions without cleanup are turned into two-way sync. OnPageShown builds the option
 * texts from the four client properties, which the wizard sets beforehand. The results are read
 * back through GetAutomatedTransferRules and the other public getters, which combine the control
 * states with the two move-location fields.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;

using FtpTransferCore;
using DSUtilities.Templates.Wizard;

using Localization;
using TransferProfiles;
using ConnectionProfileManager.ComboBoxes;

namespace ConnectionProfileManager.CreateConnectionProfile;

public partial class AutomatedProfileSettingsPage : Page, IAutomatedProfileSettingsPage
{
    #region Fields
    /// <summary>
    /// Supplied by the constructor and handed back unchanged through the PageNavigator override.
    /// </summary>
    private readonly IPageNavigator _pageNavigator;

    /// <summary>
    /// Destination folders used when the cleanup rule is Move. Both start at the user's Personal
    /// folder and change only when a browse dialog returns OK. They reach the rules object only
    /// when the matching cleanup box is checked and Move is selected.
    /// </summary>
    private string _moveLocationFromLeft;
    private string _moveLocationFromRight;

    /// <summary>
    /// Created once and reused for every Report Settings click, so values chosen in it persist
    /// between openings and are read back by GetTransferReportSettings.
    /// </summary>
    private readonly TransferReportSettingsForm _transferReportSettingsForm;
    #endregion

    public AutomatedProfileSettingsPage(IPageNavigator pageNavigator)
    {
        // Must run first, because DefaultCustomization and the handlers it triggers touch the
        // designer-created controls.
        InitializeComponent();

        _pageNavigator = pageNavigator;
        _transferReportSettingsForm = new();

        DefaultCustomization();
    }

    private void DefaultCustomization()
    {
        _moveLocationFromLeft = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        _moveLocationFromRight = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        // Drops OverwriteAlways and Merge from the choices this page offers, then replaces the
        // designer's Ask defaults with OverwriteIfSizeOrDateDiffers and DoNothing.
        FileConflictComboBox.Remove(FtpTransferCore.TransferRequest.FileConflictResolution.OverwriteAlways);
        FolderConflictComboBox.Remove(FtpTransferCore.TransferRequest.FolderConflictResolution.Merge);

        FileConflictComboBox.SelectedConflictResolution = FtpTransferCore.TransferRequest.FileConflictResolution.OverwriteIfSizeOrDateDiffers;
        FolderConflictComboBox.SelectedConflictResolution = FtpTransferCore.TransferRequest.FolderConflictResolution.DoNothing;

        // If this raises the rule-change handlers, the location labels are built from client names
        // that are still null here and format as empty; OnPageShown rebuilds them later.
        CleanUpRuleOfLeft.SelectedIndex = CleanUpRuleOfRight.SelectedIndex = 0;

        // Setting this raises UploadNewerFromLeftCheckBoxEventHandler, which enables the left cleanup box
        // and its label.
        UploadNewerFromLeftCheckBox.Checked = true;

        // Runs after the checkbox cascade above and sets the rest of the initial state: left-only
        // upload, with the left cleanup box enabled but its rule combo disabled, and the right
        // cleanup controls and both browse buttons off.
        CleanUpRuleOfLeft.Enabled = CleanUpRightCheckBox.Enabled = rightMoveLocationLb.Enabled = MoveLeftBrowseButton.Visible = MoveRightBrowseButton.Visible = CleanUpRuleOfRight.Enabled = false;
    }

    /// <summary>
    /// Rebuilds every client-dependent text each time the page is displayed, so the wizard must set
    /// the four client properties before showing it.
    /// </summary>
    protected override void OnPageShown()
    {
        HandleSettingTransferRuleAndMergingRule();
    }

    private void HandleSettingTransferRuleAndMergingRule()
    {
        // The same two roots feed every label below, including the move-location labels, so all
        // texts agree for one page show.
        string leftClientRoot = GetClientRoot(LeftClientName, LeftClientWorkingDirectory);
        string rightClientRoot = GetClientRoot(RightClientName, RightClientWorkingDirectory);

        // Only the format text is fixed English; the other pieces come from LocalizedStrings. The
        // right-direction text swaps the two roots.
        UploadNewerFromLeftCheckBox.Text = string.Format(Environment.NewLine + "Synchronize newer from ({0}, {1}) to ({2}, {3}).", LocalizedStrings.LocalizedText036(), leftClientRoot, LocalizedStrings.LocalizedText125(), rightClientRoot);
        UploadNewerFromRightCheckBox.Text = string.Format(Environment.NewLine + "Synchronize newer from ({0}, {1}) to ({2}, {3}).", LocalizedStrings.LocalizedText036(), rightClientRoot, LocalizedStrings.LocalizedText125(), leftClientRoot);

        TwoWaySyncCheckBox.Text = string.Format(Environment.NewLine + "Synchronize in both directions. That is, all changes on ({0}) will be propagated to ({1}), and vice versa." + Environment.NewLine, leftClientRoot, rightClientRoot);

        // These follow the current cleanup rule selections, so a move rule picked earlier keeps
        // its move wording when the page is shown again.
        SetMoveLocationForLeftClient(leftClientRoot);
        SetMoveLocationForRightClient(rightClientRoot);

        DeleteUniqueFromLeft.Text = string.Format(Environment.NewLine + "Delete files in ({0}) that are unique and {1} in ({2})." + Environment.NewLine, leftClientRoot, LocalizedStrings.LocalizedText073(), rightClientRoot);
        DeleteUniqueFromRight.Text = string.Format(Environment.NewLine + "Delete files in ({0} {1}) that are unique and {2} in ({3})." + Environment.NewLine, LocalizedStrings.LocalizedText036(), rightClientRoot, LocalizedStrings.LocalizedText073(), leftClientRoot);
    }

    /// <summary>
    /// Example: name "A" and directory "docs" give "A/docs"; a null directory gives "A/" because
    /// string.Format writes null as empty.
    /// </summary>
    private static string GetClientRoot(string clientName, string workingDirectory)
    {
        return string.Format("{0}/{1}", clientName, workingDirectory);
    }

    /// <summary>
    /// When the second rule entry (index 1) is selected, the label names an 'Old Files Folder'
    /// under the client root and the current move destination; otherwise it shows only the
    /// localized prefix and the root. Index 1 also shows the browse button, while
    /// GetActionRulesForLeftClient tests for ActionAfterTransfer.Move, so these depend on the
    /// combo's item order.
    /// </summary>
    private void SetMoveLocationForLeftClient(string clientRoot)
    {
        string text;
        if (CleanUpRuleOfLeft.SelectedIndex is 1)
        {
            text = string.Format(" {0} \"{1}/Old Files Folder\" {2} \"{3}\".", LocalizedStrings.LocalizedText036(), clientRoot, LocalizedStrings.LocalizedText125(), _moveLocationFromLeft);
        }
        else
        {
            text = string.Format("{0} {1}", LocalizedStrings.LocalizedText036(), clientRoot);
        }
        leftMoveLocationLb.Text = text;
    }

    /// <summary>
    /// Mirror of the left version, using the right rule combo and _moveLocationFromRight.
    /// </summary>
    private void SetMoveLocationForRightClient(string clientRoot)
    {
        string moveText;
        if (CleanUpRuleOfRight.SelectedIndex is 1)
        {
            moveText = string.Format(" {0} \"{1}/Old Files Folder\" {2} \"{3}\".", LocalizedStrings.LocalizedText036(), clientRoot, LocalizedStrings.LocalizedText125(), _moveLocationFromRight);
        }
        else
        {
            moveText = string.Format("{0} {1}", LocalizedStrings.LocalizedText036(), clientRoot);
        }
        rightMoveLocationLb.Text = moveText;
    }

    private void UploadNewerFromLeftCheckBoxEventHandler(object sender, EventArgs e)
    {
        if (this.UploadNewerFromLeftCheckBox.Checked)
        {
            // Both directions with no right cleanup are folded into two-way sync, whose handler
            // clears and disables the cleanup and delete-unique boxes.
            if (this.UploadNewerFromRightCheckBox.Checked)
            {
                if (this.CleanUpRightCheckBox.Checked is false)
                {
                    this.TwoWaySyncCheckBox.Checked = true;
                    return;
                }
            }

            // A one-way left upload makes left cleanup available and clears DeleteUniqueFromLeft,
            // whose handler then finds the left upload on and changes nothing.
            this.CleanUpLeftCheckBox.Enabled = leftMoveLocationLb.Enabled = true;
            this.DeleteUniqueFromLeft.Checked = false;

            return;
        }

        // Unchecking the last remaining option is undone: with no right upload and neither
        // delete-unique box on, the box re-checks itself, which re-enters this handler through the
        // checked branch.
        if (this.UploadNewerFromRightCheckBox.Checked is false)
        {
            if (!this.DeleteUniqueFromLeft.Checked && this.DeleteUniqueFromRight.Checked is false)
            {
                this.UploadNewerFromLeftCheckBox.Checked = true;
                return;
            }
        }

        if (this.UploadNewerFromRightCheckBox.Checked)
        {
            this.CleanUpRightCheckBox.Enabled = rightMoveLocationLb.Enabled = true;
        }

        // Example: with two-way on, unchecking left clears TwoWaySyncCheckBox here. Its handler
        // clears the right upload, whose handler re-checks it because nothing else is on. The end
        // state is right-only upload with left cleanup disabled.
        this.TwoWaySyncCheckBox.Checked = this.CleanUpLeftCheckBox.Checked = false;
        this.CleanUpLeftCheckBox.Enabled = leftMoveLocationLb.Enabled = false;
    }

    /// <summary>
    /// Cleanup after transfer and deleting unique files are exclusive. Checking cleanup disables
    /// each delete-unique box before unchecking it, and each uncheck fires that box's handler.
    /// </summary>
    private void CleanUpLeftCheckBoxEventHandler(object sender, EventArgs e)
    {
        if (this.CleanUpLeftCheckBox.Checked)
        {
            this.DeleteUniqueFromLeft.Checked = this.DeleteUniqueFromLeft.Enabled = false;
            this.DeleteUniqueFromRight.Checked = this.DeleteUniqueFromRight.Enabled = false;

            this.CleanUpRuleOfLeft.Enabled = true;
            // The browse button appears only if the rule is already at index 1.
            if (this.CleanUpRuleOfLeft.SelectedIndex is 1)
            {
                this.MoveLeftBrowseButton.Visible = true;
            }

            return;
        }

        this.CleanUpRuleOfLeft.Enabled = MoveLeftBrowseButton.Visible = false;

        // Unchecking left cleanup while both directions are on and right cleanup is off leaves
        // both directions plain, so two-way sync is selected.
        if (this.UploadNewerFromRightCheckBox.Checked && this.UploadNewerFromLeftCheckBox.Checked)
        {
            if (this.CleanUpRightCheckBox.Checked is false)
            {
                this.TwoWaySyncCheckBox.Checked = true;
                return;
            }
        }

        // The delete-unique boxes come back only when neither side has cleanup checked.
        if (this.CleanUpRightCheckBox.Checked is false)
        {
            this.DeleteUniqueFromRight.Enabled = this.DeleteUniqueFromLeft.Enabled = true;
        }
    }

    /// <summary>
    /// Rebuilds the left label from the current client root and shows the browse button only for
    /// index 1.
    /// </summary>
    private void ChangedCleanUpRuleOfLeft_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetMoveLocationForLeftClient(GetClientRoot(LeftClientName, LeftClientWorkingDirectory));
        MoveLeftBrowseButton.Visible = CleanUpRuleOfLeft.SelectedIndex is 1;
    }

    /// <summary>
    /// Mirror of the left upload handler with the sides swapped; the two-way test here checks the
    /// left upload and left cleanup boxes.
    /// </summary>
    private void UploadNewerFromRightCheckBoxEventHandler(object sender, EventArgs e)
    {
        if (this.UploadNewerFromRightCheckBox.Checked)
        {
            if (this.UploadNewerFromLeftCheckBox.Checked && this.CleanUpLeftCheckBox.Checked is false)
            {
                this.TwoWaySyncCheckBox.Checked = true;
                return;
            }

            this.CleanUpRightCheckBox.Enabled = this.rightMoveLocationLb.Enabled = true;
            this.DeleteUniqueFromRight.Checked = false;

            return;
        }

        if (this.UploadNewerFromLeftCheckBox.Checked is false)
        {
            if (this.DeleteUniqueFromLeft.Checked is false && this.DeleteUniqueFromRight.Checked is false)
            {
                this.UploadNewerFromRightCheckBox.Checked = true;
                return;
            }
        }

        if (this.UploadNewerFromLeftCheckBox.Checked)
        {
            this.CleanUpLeftCheckBox.Enabled = this.leftMoveLocationLb.Enabled = true;
        }

        // The chain assigns from right to left, so the label and cleanup box are disabled before
        // the box is unchecked, and two-way sync is cleared last.
        this.TwoWaySyncCheckBox.Checked = this.CleanUpRightCheckBox.Checked = this.CleanUpRightCheckBox.Enabled = this.rightMoveLocationLb.Enabled = false;
    }

    /// <summary>
    /// Mirror of the left cleanup handler. On unchecking, if the left upload is on and left cleanup
    /// is off, the state is treated as plain two-way sync.
    /// </summary>
    private void CleanUpRightCheckBoxEventHandler(object sender, EventArgs e)
    {
        if (CleanUpRightCheckBox.Checked)
        {
            this.DeleteUniqueFromRight.Enabled = this.DeleteUniqueFromRight.Checked = false;
            this.DeleteUniqueFromLeft.Enabled = this.DeleteUniqueFromLeft.Checked = false;

            this.CleanUpRuleOfRight.Enabled = true;
            if (this.CleanUpRuleOfRight.SelectedIndex is 1)
            {
                this.MoveRightBrowseButton.Visible = true;
            }

            return;
        }

        this.CleanUpRuleOfRight.Enabled = this.MoveRightBrowseButton.Visible = false;

        if (CleanUpLeftCheckBox.Checked is false && UploadNewerFromLeftCheckBox.Checked)
        {
            this.TwoWaySyncCheckBox.Checked = true;
            return;
        }

        if (CleanUpLeftCheckBox.Checked is false)
        {
            this.DeleteUniqueFromRight.Enabled = this.DeleteUniqueFromLeft.Enabled = true;
        }
    }

    /// <summary>
    /// Mirror of the left rule handler for the right side.
    /// </summary>
    private void ChangedCleanUpRuleOfRight_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetMoveLocationForRightClient(GetClientRoot(RightClientName, RightClientWorkingDirectory));

        this.MoveRightBrowseButton.Visible = CleanUpRuleOfRight.SelectedIndex is 1;
    }

    /// <summary>
    /// Opens at the current left destination, and a cancelled dialog leaves the field and label
    /// unchanged. The 'Moving ...' wording set here differs from SetMoveLocationForLeftClient's
    /// wording, which replaces it on the next rule change or page show.
    /// </summary>
    private void BrowseLeftPath(object? sender, EventArgs e)
    {
        using FolderBrowserDialog browser = new()
        {
            SelectedPath = _moveLocationFromLeft,
            Description = LocalizedStrings.MoveFolderBrowserDescription()
        };

        if (browser.ShowDialog() is DialogResult.OK)
        {
            _moveLocationFromLeft = browser.SelectedPath;
            string leftClient = string.Format("{0} {1}", LocalizedStrings.LocalizedText036(), GetClientRoot(LeftClientName, LeftClientWorkingDirectory));

            leftMoveLocationLb.Text = string.Format("Moving {0}'s 'Old Files Folder' {1} '{2}'.", leftClient, LocalizedStrings.LocalizedText125(), _moveLocationFromLeft);
        }
    }

    /// <summary>
    /// Same as BrowseLeftPath, for the right destination and label.
    /// </summary>
    private void BrowseRightPath(object? sender, EventArgs e)
    {
        using FolderBrowserDialog browser = new()
        {
            SelectedPath = _moveLocationFromRight,
            Description = LocalizedStrings.MoveFolderBrowserDescription()
        };

        if (browser.ShowDialog() is DialogResult.OK)
        {
            _moveLocationFromRight = browser.SelectedPath;
            string rightClient = string.Format("{0} {1}", LocalizedStrings.LocalizedText036(), GetClientRoot(RightClientName, RightClientWorkingDirectory));

            rightMoveLocationLb.Text = string.Format("Moving {0}'s 'Old Files Folder' {1} '{2}'.", rightClient, LocalizedStrings.LocalizedText125(), _moveLocationFromRight);
        }
    }

    /// <summary>
    /// When checked, turns both uploads on, then clears and disables the cleanup and delete-unique
    /// boxes, because two-way sync uses neither. The chain sets the right upload before the left.
    /// </summary>
    private void TwoWaySyncCheckBoxEventHandler(object? sender, EventArgs e)
    {
        if (this.TwoWaySyncCheckBox.Checked)
        {
            this.UploadNewerFromLeftCheckBox.Checked = this.UploadNewerFromRightCheckBox.Checked = true;

            this.CleanUpLeftCheckBox.Enabled = this.leftMoveLocationLb.Enabled = this.CleanUpRightCheckBox.Enabled = this.rightMoveLocationLb.Enabled = this.DeleteUniqueFromRight.Enabled = this.DeleteUniqueFromLeft.Enabled = false;
            this.DeleteUniqueFromRight.Checked = this.DeleteUniqueFromLeft.Checked = this.CleanUpRightCheckBox.Checked = this.CleanUpLeftCheckBox.Checked = false;

            return;
        }

        // When a click clears a two-way state, dropping the right upload leaves left-only upload.
        // The left cleanup and delete-unique boxes are enabled again.
        this.UploadNewerFromRightCheckBox.Checked = false;
        this.CleanUpLeftCheckBox.Enabled = this.leftMoveLocationLb.Enabled = this.DeleteUniqueFromRight.Enabled = this.DeleteUniqueFromLeft.Enabled = true;
    }

    /// <summary>
    /// Deleting unique files from the right excludes the right upload and the other delete-unique
    /// box. Unchecking it when no other option is on re-checks it, so this option stays on.
    /// </summary>
    private void DeleteUniqueFromRightCheckBoxEventHandler(object sender, EventArgs e)
    {
        if (this.DeleteUniqueFromRight.Checked)
        {
            this.DeleteUniqueFromLeft.Checked = this.UploadNewerFromRightCheckBox.Checked = false;
            return;
        }

        if (this.UploadNewerFromRightCheckBox.Checked is false)
        {
            if (this.DeleteUniqueFromLeft.Checked is false && this.UploadNewerFromLeftCheckBox.Checked is false)
            {
                this.DeleteUniqueFromRight.Checked = true;
            }
        }
    }

    /// <summary>
    /// Mirror of the right version, paired with the left upload box and the right delete-unique
    /// box.
    /// </summary>
    private void DeleteUniqueFromLeftCheckBoxEventHandler(object sender, EventArgs e)
    {
        if (this.DeleteUniqueFromLeft.Checked)
        {
            this.DeleteUniqueFromRight.Checked = this.UploadNewerFromLeftCheckBox.Checked = false;
            return;
        }

        if (this.UploadNewerFromLeftCheckBox.Checked is false)
        {
            if (this.DeleteUniqueFromRight.Checked is false && this.UploadNewerFromRightCheckBox.Checked is false)
            {
                this.DeleteUniqueFromLeft.Checked = true;
            }
        }
    }

    /// <summary>
    /// Opens the WPF schedule window modally, owned by and centred on the hosting WinForms form;
    /// the page keeps no reference to it afterwards.
    /// </summary>
    private void AddScheduleButton_Click(object? sender, EventArgs e)
    {
        ConnectionProfileManager.WPFSchedule.AddScheduleForm form = new();
        form.SetOwner(this.ParentForm);
        form.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
        form.ShowDialog();
    }

    /// <summary>
    /// A modal WinForms form is hidden rather than disposed when closed, so the same instance keeps
    /// its values for GetTransferReportSettings.
    /// </summary>
    private void ReportSettings_Click(object? sender, EventArgs e)
    {
        _transferReportSettingsForm.ShowDialog();
    }

    /// <summary>
    /// Creates a new filters form per click, passes it the current client names and disposes it
    /// after the dialog closes.
    /// </summary>
    private void EditFiltersAndMatchers_Click(object sender, EventArgs e)
    {
        using ConfigureFiltersForm filters = new()
        {
            LeftClientName = LeftClientName,
            RightClientName = RightClientName
        };

        filters.ShowDialog();
    }

    /// <summary>
    /// Collects the page state into a new AutomatedTransferRule for the wizard. Cleanup fields are
    /// filled only for sides whose cleanup box is checked; the other side keeps the object's
    /// defaults.
    /// </summary>
    public IAutomatedTransferRule GetAutomatedTransferRules()
    {
        AutomatedTransferRule rules = new()
        {
            TransferRule = GetTransferType()
        };

        GetActionRulesForLeftClient(rules);
        GetActionRulesForRightClient(rules);

        rules.IsToDeleteUniqueFilesFromLeft = DeleteUniqueFromLeft.Checked;
        rules.IsToDeleteUniqueFilesFromRight = DeleteUniqueFromRight.Checked;

        return rules;
    }

    /// <summary>
    /// Order matters: two-way wins, then both uploads without two-way (as when a cleanup box is
    /// checked), then left, then right. Example: both uploads plus left cleanup gives
    /// DownloadAndUploadNewer, and only delete-unique boxes on gives NoAction.
    /// </summary>
    private TransferRule GetTransferType()
    {
        if (TwoWaySyncCheckBox.Checked) return TransferRule.TwoWaySync;
        else
        {
            if (UploadNewerFromLeftCheckBox.Checked && UploadNewerFromRightCheckBox.Checked) return TransferRule.DownloadAndUploadNewer;
        }

        if (UploadNewerFromLeftCheckBox.Checked) return TransferRule.OnlyUploadNewerFromLeft;
        else if (UploadNewerFromRightCheckBox.Checked) return TransferRule.OnlyUploadNewerFromRight;

        return TransferRule.NoAction;
    }

    /// <summary>
    /// Returns without touching rules when left cleanup is off. The move location is copied only
    /// for the Move action and is empty for any other.
    /// </summary>
    private void GetActionRulesForLeftClient(IAutomatedTransferRule rules)
    {
        if (CleanUpLeftCheckBox.Checked is false) return;

        rules.ActionAfterTransferFromLeft = CleanUpRuleOfLeft.SelectedItem;
        rules.LeftMoveLocation = CleanUpRuleOfLeft.SelectedItem is ActionAfterTransfer.Move ? _moveLocationFromLeft : string.Empty;
    }

    /// <summary>
    /// Same rule for the right side, gated on CleanUpRightCheckBox.
    /// </summary>
    private void GetActionRulesForRightClient(IAutomatedTransferRule rules)
    {
        if (CleanUpRightCheckBox.Checked is false) return;

        rules.ActionAfterTransferFromRight = CleanUpRuleOfRight.SelectedItem;
        rules.RightMoveLocation = CleanUpRuleOfRight.SelectedItem is ActionAfterTransfer.Move ? _moveLocationFromRight : string.Empty;
    }

    /// <summary>
    /// Both conflict getters return whatever the combos currently hold, which starts as the
    /// defaults set in DefaultCustomization.
    /// </summary>
    public FtpTransferCore.TransferRequest.FileConflictResolution GetFileConflictResolution() => FileConflictComboBox.SelectedConflictResolution;

    public FtpTransferCore.TransferRequest.FolderConflictResolution GetFolderConflictResolution() => FolderConflictComboBox.SelectedConflictResolution;

    /// <summary>
    /// Returns null whenever the save-report box is off, even if report settings were edited.
    /// </summary>
    public ITransferReportSettings? GetTransferReportSettings()
    {
        return this.IsToSaveTransferReport ? _transferReportSettingsForm.GetTransferReportSettings() : default;
    }

    public bool IsToTurnOffComputerAfterComplete => TurnOffCheckBox.Checked;

    public bool IsToSaveTransferReport => SaveTransferReportCheckBox.Checked;

    /// <summary>
    /// Reports the auto-scroll minimum height rather than the control's current height.
    /// </summary>
    public int PageHeight => AutoScrollMinSize.Height;

    #region Properties
    /// <summary>
    /// Read when the page is shown or a browse or filters dialog opens; null values format as empty
    /// text.
    /// </summary>
    public string LeftClientName { get; set; }
    public string LeftClientWorkingDirectory { get; set; }

    public string RightClientName { get; set; }
    public string RightClientWorkingDirectory { get; set; }

    public override IPageNavigator PageNavigator => _pageNavigator;
    #endregion
}
