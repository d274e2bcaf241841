/*
 * A WinForms drop-down that lists the three after-transfer actions as wrapper items, each showing
 * a localized label, and hands back the chosen ActionAfterTransfer value instead of the wrapper.
 */
using System;
using System.Windows.Forms;
using TransferProfiles;

namespace ConnectionProfileManager.ComboBoxes
{
    public class ActionAfterTransferComboBox : ComboBox
    {
        #region constructor
        public ActionAfterTransferComboBox() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Items.Add(new ActionAfterTransferItem(ActionAfterTransfer.DoNothing));
            Items.Add(new ActionAfterTransferItem(ActionAfterTransfer.Move));
            Items.Add(new ActionAfterTransferItem(ActionAfterTransfer.Delete));
        }
        #endregion

        #region public members
        /// <summary>
        /// Hides the base object-typed SelectedItem with a read-only enum view; with nothing
        /// selected it yields the enum's zero value.
        /// </summary>
        public ActionAfterTransfer SelectedItem
        {
            get 
            {
                if (base.SelectedItem != null)
                    return ((ActionAfterTransferItem)base.SelectedItem).GetAction();
                return default(ActionAfterTransfer);
            }
        }
        #endregion

        private class ActionAfterTransferItem
        {
            #region constructor
            public ActionAfterTransferItem(ActionAfterTransfer action)
            {
                this.action = action;
            }
            #endregion

            #region private members
            private ActionAfterTransfer action;
            #endregion

            #region public members
            public ActionAfterTransfer GetAction()
            {
                return action;
            }

            public override string ToString()
            {
                // DoNothing and Delete get their own strings; Move and any other value fall
                // through to string 172.
                switch (GetAction())
                {
                    case ActionAfterTransfer.DoNothing:
                        return Resources.StringPool.ReadString(150);
                    case ActionAfterTransfer.Delete:
                        return Resources.StringPool.ReadString(163);
                    default:
                        return Resources.StringPool.ReadString(172);
                }
            }

            /// <summary>
            /// Two items are equal when they wrap the same action; any argument other than DBNull
            /// is cast to ActionAfterTransferItem, so callers pass only items or DBNull.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj.GetType() != typeof(DBNull))
                    return this.GetAction() == ((ActionAfterTransferItem)obj).GetAction();
                return false;
            }
            #endregion
        }
    }
}
