/*
 * A WinForms drop-down offering three folder conflict resolutions, DoNothing, Ask and Merge in
 * that order, as items with fixed English labels. Remove and the SelectedConflictResolution setter
 * create throwaway items and depend on the value-based Equals to locate the matching listed entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FtpTransferCore;

namespace ConnectionProfileManager.ComboBoxes
{
    public class FolderConflictResolutionComboBox : ComboBox
    {
        #region constructor

        public FolderConflictResolutionComboBox()
            : base()
        {
            InitializeComponent();

        }

        private void InitializeComponent()
        {
            Items.Add(new FolderConflictResolutionComboBoxItem(TransferRequest.FolderConflictResolution.DoNothing));
            Items.Add(new FolderConflictResolutionComboBoxItem(TransferRequest.FolderConflictResolution.Ask));
            Items.Add(new FolderConflictResolutionComboBoxItem(TransferRequest.FolderConflictResolution.Merge));
        }
        #endregion



        #region public members
        /// <summary>
        /// For example, Remove(Ask) deletes the second entry and leaves DoNothing and Merge; a
        /// value with no matching entry removes nothing.
        /// </summary>
        public void Remove(TransferRequest.FolderConflictResolution folderConflictResolution)
        {
            Items.Remove(new FolderConflictResolutionComboBoxItem(folderConflictResolution));
        }


        public TransferRequest.FolderConflictResolution SelectedConflictResolution
        {
            get
            {
                if (this.SelectedItem != null)
                    return ((FolderConflictResolutionComboBoxItem)this.SelectedItem).ConflictResolution;
                return default(TransferRequest.FolderConflictResolution);
            }
            set
            {
                // Selects the listed entry equal to the new item; after Remove has taken a value
                // out, setting that value finds no match.
                this.SelectedItem = new FolderConflictResolutionComboBoxItem(value);
            }
        }
        #endregion
    }

    public class FolderConflictResolutionComboBoxItem
    {
        #region constructor
        public FolderConflictResolutionComboBoxItem(TransferRequest.FolderConflictResolution conflictResolution)
        {
            ConflictResolution = conflictResolution;
        }
        #endregion

        #region public members
        public TransferRequest.FolderConflictResolution ConflictResolution { get; private set; }

        public override string ToString()
        {
            // Values other than Ask and Merge, including DoNothing, display as "Do nothing".
            switch (ConflictResolution)
            {
                case TransferRequest.FolderConflictResolution.Ask:
                    return "Ask";
                case TransferRequest.FolderConflictResolution.Merge:
                    return "Merge";
                default:
                    return "Do nothing";
            }
        }

        /// <summary>
        /// Equality compares only the wrapped resolution; any argument other than DBNull is cast to
        /// FolderConflictResolutionComboBoxItem.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(DBNull))
                return this.ConflictResolution == ((FolderConflictResolutionComboBoxItem)obj).ConflictResolution;
            return false;
        }
        #endregion
    }
}
