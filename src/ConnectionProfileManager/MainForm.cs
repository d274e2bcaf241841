using System;
using System.Linq;
using System.Windows.Forms;
using ConnectionProfileManager.CreateConnectionProfile;
using ConnectionProfileManager.EditConnectionProfile;
using ConnectionProfileManager.ExportProfiles;
using ConnectionProfileManager.ImportProfiles.ImportWizard;
using TransferProfiles;

namespace ConnectionProfileManager
{
    /// <summary>
    /// Lists the saved profiles by name, kept in step with the profile manager's events.
    /// </summary>
    public sealed class MainForm : Form
    {
        private readonly IProfileManager _profileManager;
        private readonly ListBox lstProfiles = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", IntegralHeight = false };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

        public MainForm(IProfileManager profileManager)
        {
            _profileManager = profileManager;
            Text = "Connection Profile Manager";
            ClientSize = new System.Drawing.Size(480, 320);
            AddButton("New", NewClick);
            AddButton("Edit", EditClick);
            AddButton("Remove", RemoveClick);
            AddButton("Back up", (sender, e) => ShowDialog(new ExportWizard()));
            AddButton("Import", (sender, e) => ShowDialog(new ImportWizard()));
            Controls.Add(lstProfiles);
            Controls.Add(pnlButtons);

            lstProfiles.Items.AddRange(_profileManager.TransferProfiles.Cast<object>().ToArray());
            lstProfiles.SelectedIndexChanged += (sender, e) => _profileManager.SelectedProfileGuid = SelectedProfile?.ProfileGuid;
            _profileManager.ProfileAdded += ProfileAdded;
            _profileManager.ProfileDeleted += ProfileDeleted;
            FormClosed += delegate
            {
                _profileManager.ProfileAdded -= ProfileAdded;
                _profileManager.ProfileDeleted -= ProfileDeleted;
            };
        }

        private void AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            pnlButtons.Controls.Add(button);
        }

        private ITransferProfile SelectedProfile => lstProfiles.SelectedItem as ITransferProfile;

        /// <summary>
        /// Runs the create wizard; a created profile is added and selected, and the wizard opens
        /// again when the user asked to create another one.
        /// </summary>
        private void NewClick(object sender, EventArgs e)
        {
            CreateConnectionProfileAction action;
            do
            {
                using (var wizard = new CreateConnectionProfileWizard())
                {
                    if (wizard.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    _profileManager.AddProfile(wizard.TransferProfile);
                    action = wizard.CreateConnectionProfileAction;
                }
            }
            while (action == CreateConnectionProfileAction.CreateAnotherProfile);

            if (action == CreateConnectionProfileAction.DisplayProfileProperties)
            {
                EditClick(sender, e);
            }
        }

        /// <summary>
        /// Opens the selected profile's properties; the list shows a changed name once they are
        /// saved.
        /// </summary>
        private void EditClick(object sender, EventArgs e)
        {
            if (SelectedProfile == null)
            {
                return;
            }

            using (var form = new EditTransferProfileForm(SelectedProfile))
            {
                if (form.ShowDialog(this) == DialogResult.OK && form.IsProfileEdited)
                {
                    lstProfiles.Items[lstProfiles.SelectedIndex] = SelectedProfile;
                }
            }
        }

        private void RemoveClick(object sender, EventArgs e)
        {
            if (SelectedProfile != null)
            {
                _profileManager.RemoveProfile(SelectedProfile.ProfileGuid);
            }
        }

        private void ProfileAdded(object sender, ProfileEventArgs e)
        {
            OnUiThread(() =>
            {
                lstProfiles.Items.Add(_profileManager.GetProfile(e.ProfileGuid));
                lstProfiles.SelectedItem = _profileManager.GetProfile(e.ProfileGuid);
            });
        }

        private void ProfileDeleted(object sender, ProfileEventArgs e)
        {
            OnUiThread(() =>
            {
                var profile = lstProfiles.Items.Cast<ITransferProfile>().FirstOrDefault(p => p.ProfileGuid == e.ProfileGuid);
                lstProfiles.Items.Remove(profile);
            });
        }

        private void ShowDialog(Form form)
        {
            using (form)
            {
                form.ShowDialog(this);
            }
        }

        private void OnUiThread(Action action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
