/*
 * A WinForms drop-down listing the four connection security levels as wrapper items with localized
 * labels, exposing the chosen ConnectionSecurity value rather than the wrapper object.
 */
using System;
using System.Windows.Forms;
using TransferProfiles;

namespace ConnectionProfileManager.ComboBoxes
{
    public class ConnectionSecurityComboBox : ComboBox
    {
        #region constructor
        public ConnectionSecurityComboBox() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Items.Add(new ConnectionSecurityItem(ConnectionSecurity.None));
            Items.Add(new ConnectionSecurityItem(ConnectionSecurity.Ssl3));
            Items.Add(new ConnectionSecurityItem(ConnectionSecurity.Tls1));
            Items.Add(new ConnectionSecurityItem(ConnectionSecurity.Tls12));
        }
        #endregion

        #region public members
        /// <summary>
        /// With nothing selected this returns None, matching the first listed entry, so an unset
        /// box reads the same as one set to None.
        /// </summary>
        public ConnectionSecurity SelectedItem
        {
            get 
            {
                if (base.SelectedItem != null)
                    return ((ConnectionSecurityItem)base.SelectedItem).GetSecurity();
                return ConnectionSecurity.None;
            }
        }
        #endregion

        private class ConnectionSecurityItem
        {
            #region constructor
            public ConnectionSecurityItem(ConnectionSecurity security)
            {
                this.security = security;
            }
            #endregion

            #region private members
            private ConnectionSecurity security;
            #endregion

            #region public members
            public ConnectionSecurity GetSecurity()
            {
                return security;
            }

            /// <summary>
            /// Each protocol level has its own string; None and any other value use string 172, the
            /// same id ActionAfterTransferComboBox uses for Move.
            /// </summary>
            public override string ToString()
            {
                switch (GetSecurity())
                {
                    case ConnectionSecurity.Ssl3:
                        return Resources.StringPool.ReadString(181);
                    case ConnectionSecurity.Tls1:
                        return Resources.StringPool.ReadString(188);
                    case ConnectionSecurity.Tls12:
                        return Resources.StringPool.ReadString(195);
                    default:
                        return Resources.StringPool.ReadString(172);
                }
            }

            /// <summary>
            /// Equality compares only the wrapped security level; any argument other than DBNull is
            /// cast to ConnectionSecurityItem, so pass only items or DBNull.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj.GetType() != typeof(DBNull))
                    return this.GetSecurity() == ((ConnectionSecurityItem)obj).GetSecurity();
                return false;
            }
            #endregion
        }
    }
}
