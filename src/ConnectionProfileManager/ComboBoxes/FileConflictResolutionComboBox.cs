/*
 * A WinForms drop-down of the five file conflict resolutions, wrapped in items that show fixed
 * English labels. The SelectedConflictResolution setter and Remove both build a fresh item and
 * rely on its value-based Equals to find the matching entry already in Items, so that override is
 * what ties an enum value to a list position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FtpTransferCore;


namespace ConnectionProfileManager.ComboBoxes
{
    public class FileConflictResolutionComboBox : ComboBox
    {
        #region constructor
        public FileConflictResolutionComboBox() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Items.Add(new FileConflictResolutionComboBoxItem(TransferRequest.FileConflictResolution.DoNothing));
            Items.Add(new FileConflictResolutionComboBoxItem(TransferRequest.FileConflictResolution.ResumeTransfer));
            Items.Add(new FileConflictResolutionComboBoxItem(TransferRequest.FileConflictResolution.OverwriteAlways));
            Items.Add(new FileConflictResolutionComboBoxItem(TransferRequest.FileConflictResolution.OverwriteIfSizeOrDateDiffers));
            Items.Add(new FileConflictResolutionComboBoxItem(TransferRequest.FileConflictResolution.Ask));
        }
        #endregion

        #region public members
        /// <summary>
        /// Reading with nothing selected gives the enum's zero value.
        /// </summary>
        public TransferRequest.FileConflictResolution SelectedConflictResolution
        {
            get 
            {
                if (this.SelectedItem != null)
                    return ((FileConflictResolutionComboBoxItem)this.SelectedItem).ConflictResolution;
                return default(TransferRequest.FileConflictResolution);
            }
            // For example, setting OverwriteAlways creates a new item that equals the third entry,
            // so that entry becomes selected.
            set 
            {
                this.SelectedItem = new FileConflictResolutionComboBoxItem(value);
            }
        }

        /// <summary>
        /// Removes the entry equal to the given value, so Remove(Ask) leaves four entries; if none
        /// matches, the list is left unchanged.
        /// </summary>
        public void Remove(TransferRequest.FileConflictResolution fileConflictResolution)
        {
            Items.Remove(new FileConflictResolutionComboBoxItem(fileConflictResolution));
        }
        #endregion
    }

    public class FileConflictResolutionComboBoxItem
    {
        #region constructor
        public FileConflictResolutionComboBoxItem(TransferRequest.FileConflictResolution conflictResolution)
        {
            ConflictResolution = conflictResolution;
        }
        #endregion

        #region public members
        public TransferRequest.FileConflictResolution ConflictResolution { get; private set; }

        public override string ToString()
        {
            // DoNothing and any value not listed here are shown as "Do nothing".
            switch (ConflictResolution)
            {
                case TransferRequest.FileConflictResolution.Ask:
                    return "Ask";
                case TransferRequest.FileConflictResolution.ResumeTransfer:
                    return "Resume transfer if possible";
                case TransferRequest.FileConflictResolution.OverwriteAlways:
                    return "Replace always";
                case TransferRequest.FileConflictResolution.OverwriteIfSizeOrDateDiffers:
                    return "Replace if size or date differs";
                default:
                    return "Do nothing";
            }
        }

        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(DBNull))
            {
                return this.ConflictResolution == ((FileConflictResolutionComboBoxItem)obj).ConflictResolution;
                
            }
            return false;
        }
        #endregion
    }
}
