/*
 * Dialog that lets the user pick a remote folder from a tree filled on demand. Load connects once
 * and lists the root, each expansion asks the open component for that folder's subfolders, and
 * FormClosed disposes the component. Node Tags hold full remote paths, and OK copies the selected
 * node's path into SelectedPath.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FtpTransferCore.FtpComponentContract;
using RebexFtpComponent;

namespace FtpTransferCore.FtpFolderBrowser
{
    /// <summary>
    /// Lists the server's folders as a tree, read as each folder is expanded; OK puts the chosen
    /// folder into SelectedPath.
    /// </summary>
    public sealed class FtpFolderBrowserForm : Form
    {
        private const string Root = "/";
        private readonly ComponentFactory _componentFactory;
        private readonly IFtpConnectionSettings _settings;
        private readonly TreeView treeFolders = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly Label lblStatus = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button btnOk = new Button { Text = "OK", Enabled = false };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        /// <summary>
        /// Opened on Load and kept for all later listings; it stays null if connecting failed,
        /// which the null-conditional dispose on close allows for.
        /// </summary>
        private IFtpComponent _component;

        public FtpFolderBrowserForm(ComponentFactory componentFactory, IFtpConnectionSettings settings)
        {
            _componentFactory = componentFactory;
            _settings = settings;
            Text = "Browse FTP Folders";
            ClientSize = new Size(360, 400);
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Controls.Add(treeFolders);
            Controls.Add(lblStatus);
            Controls.Add(pnlButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += (sender, e) =>
            {
                // OK is enabled only after a node is selected, so SelectedNode is set here.
                SelectedPath = (string)treeFolders.SelectedNode.Tag;
                DialogResult = DialogResult.OK;
            };
            treeFolders.AfterSelect += (sender, e) => btnOk.Enabled = true;
            treeFolders.BeforeExpand += (sender, e) => ListFolders(e.Node);
            Load += (sender, e) => ConnectAndListRoot();
            FormClosed += (sender, e) => _component?.Dispose();
        }

        public string SelectedPath { get; set; }

        internal TreeView Folders => treeFolders;

        internal void ConnectAndListRoot()
        {
            try
            {
                // If connecting throws, no root node is added and the status label shows the
                // error.
                _component = FtpComponentConnector.Connect(_componentFactory, _settings);
                var root = treeFolders.Nodes.Add(Root);
                root.Tag = Root;
                ListFolders(root);
                root.Expand();
                lblStatus.Text = _settings.Host;
            }
            catch (Exception exception)
            {
                lblStatus.Text = "The connection failed: " + exception.Message;
            }
        }

        private void ListFolders(TreeNode node)
        {
            // A lone child with no Tag is the placeholder added below, so this folder is read now.
            // Any other children mean it was read already and it is left alone, and no children at
            // all means a first read.
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
            {
                node.Nodes.Clear();
            }
            else if (node.Nodes.Count > 0)
            {
                return;
            }

            var path = (string)node.Tag;
            // Names are sorted ordinal and case-insensitively, so Docs and data list as data,
            // Docs.
            foreach (var name in _component.GetFolderNames(path).OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
            {
                var child = node.Nodes.Add(name);
                // TrimEnd avoids a doubled slash under the root: under "/" the folder pub becomes
                // "/pub", and under "/pub" the folder docs becomes "/pub/docs".
                child.Tag = path.TrimEnd('/') + "/" + name;
                // A placeholder child makes the node expandable until its folders are read.
                child.Nodes.Add(string.Empty);
            }
        }
    }
}
