/*
 * A WinForms drop-down listing the three report save locations, with SelectedReportSaveLocation
 * converting between the chosen ReportSaveLocationHolder and its ReportSaveLocation value.
 */
using System.Windows.Forms;
using ReportSaveLocations;
using TransferProfiles;

namespace ConnectionProfileManager.ComboBoxes
{
    public class SaveLocationComboBox : ComboBox
    {
        #region constructor
        public SaveLocationComboBox()
            : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Items.Add(new ReportSaveLocationHolder(ReportSaveLocation.LocalMachine));
            Items.Add(new ReportSaveLocationHolder(ReportSaveLocation.FtpServer));
            Items.Add(new ReportSaveLocationHolder(ReportSaveLocation.EmailServer));
        }
        #endregion

        #region public members
        /// <summary>
        /// With nothing selected this returns LocalMachine, which is also the first entry in the list.
        /// </summary>
        public ReportSaveLocation SelectedReportSaveLocation
        {
            get
            {
                if (this.SelectedItem != null)
                    return ((ReportSaveLocationHolder)this.SelectedItem).GetSaveLocation();
                return ReportSaveLocation.LocalMachine;
            }
            set
            {
                // A new holder is assigned, so it lands on a listed entry only when
                // ReportSaveLocationHolder treats holders with the same location as equal.
                this.SelectedItem = new ReportSaveLocationHolder(value);
            }
        } 
        #endregion
    }
}
