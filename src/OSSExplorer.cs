/*
 * Shows a lazily loaded tree of SharePoint web applications, the root web of each site collection,
 * subwebs and visible lists, with the SharePoint object kept in each node's Tag. StartExplorer
 * fills only the top level. Children are added in BeforeSelect the first time a childless node is
 * selected. Selecting a list checks the ManageLists permission and then raises ListSelected. A
 * node that fails a permission check or an expansion gets its Tag cleared and a gray icon (index 3
 * to 5), after which BeforeSelect refuses to select it.
 */
using System;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using System.Windows.Forms;

namespace OSSEventManager { 
    public partial class OSSExplorer : UserControl {
        /// <summary>
        /// Tag of the node last selected: a web application, web or list, or null before any
        /// selection.
        /// </summary>
        private object _selObj = null;
        public OSSExplorer() {
            InitializeComponent();
        }

        public object Selected {
            get {
                return _selObj;
            }
        }

        /// <summary>
        /// Clearing the nodes does not reset _selObj, so Selected keeps its earlier value until a
        /// new selection. Any enumeration failure is rethrown as a plain Exception with a
        /// permission message, and nodes already added stay in the tree.
        /// </summary>
        public void StartExplorer() {
            explorerView.Nodes.Clear();
            try {
                TreeNode node;
                foreach (SPWebApplication webApp in SPWebService.ContentService.WebApplications) {
                    node = explorerView.Nodes.Add(webApp.Name);
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 0;
                    node.ToolTipText = webApp.GetResponseUri(SPUrlZone.Default).AbsoluteUri;
                    node.Tag = webApp;
                }
            }
            catch {
                throw new Exception("You may not have the permissions to explorer the server.");
            }
        }

        /// <summary>
        /// Adds one child per site collection, labelled with its root web; a site whose root web
        /// cannot be read is skipped silently so the others still load.
        /// </summary>
        protected void ExplorerWebApplication(TreeNode node) {
            if (node.Tag == null || !(node.Tag is SPWebApplication)) {
                return;
            }
            SPWebApplication webApp = node.Tag as SPWebApplication;
            SPWeb web;
            TreeNode childNode;

            foreach (SPSite elem in webApp.Sites) {
                try {
                    web = elem.RootWeb;
                    childNode = node.Nodes.Add(web.Title);
                    childNode.ImageIndex = 1;
                    childNode.SelectedImageIndex = 1;
                    childNode.ToolTipText = web.Description;
                    childNode.Tag = web;
                }
                catch { 
                }
            }
        }

        /// <summary>
        /// Adds subwebs (icon 1) before non-hidden lists (icon 2). Unlike ExplorerWebApplication,
        /// an exception here stops the whole method and is handled by the caller, leaving any
        /// children added so far.
        /// </summary>
        protected void ExplorerWeb(TreeNode node) {
            if (node.Tag == null || !(node.Tag is SPWeb)) {
                return;
            }
            SPWeb web = node.Tag as SPWeb;
            TreeNode childNode;
            foreach (SPWeb elem in web.Webs) {
                childNode = node.Nodes.Add(elem.Title);
                childNode.ImageIndex = 1;
                childNode.SelectedImageIndex = 1;
                childNode.ToolTipText = elem.Description;
                childNode.Tag = elem;
            }
            foreach (SPList elem in web.Lists) {
                if (!elem.Hidden) {
                    childNode = node.Nodes.Add(elem.Title);
                    childNode.ImageIndex = 2;
                    childNode.SelectedImageIndex = 2;
                    childNode.ToolTipText = elem.Description;
                    childNode.Tag = elem;
                }
            }
        }

        public event EventHandler<OSSExpEventArgs> ListSelected;

        private void explorerView_AfterSelect(object sender, TreeViewEventArgs e) {
            TreeNode node = e.Node;
            // Assigned before the type check, so Selected follows every selection, not only lists.
            _selObj = node.Tag;
            if (node != null && node.Tag != null && node.Tag is SPList) {
                ListSelected?.Invoke(node, new OSSExpEventArgs(node.Tag as SPList));
            }
        }

        private void explorerView_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            // Indexes above 2 are the gray failure icons, and a null Tag marks the same state, so
            // such nodes can never be selected again.
            if (e.Node.ImageIndex > 2 || e.Node.Tag == null) {
                e.Cancel = true;
                return;
            }
            TreeNode node = e.Node;
            if (node.Tag is SPList) {
                if (!(node.Tag as SPList).DoesUserHavePermissions(SPBasePermissions.ManageLists)) {
                    MessageBox.Show("You may not have the permissions to manage this list.");
                    node.Tag = null;
                    node.ImageIndex = 5;
                    node.SelectedImageIndex = 5;
                    e.Cancel = true;
                    return;
                }
            }
            else if (node.Nodes.Count == 0 && node.Tag != null) {
                string text = node.Text;
                // The placeholder is shown while the blocking enumeration runs, and the original
                // text is restored afterwards on success and on failure.
                node.Text = "Expanding...";
                Application.DoEvents();
                if (node.Tag is SPWebApplication) {
                    try {
                        ExplorerWebApplication(node);
                    }
                    catch {
                        MessageBox.Show("You may not have the permissions to view this web application.");
                        node.ImageIndex = 3;
                        node.SelectedImageIndex = 3;
                        node.Tag = null;
                        // Cancelling keeps the previously selected node selected.
                        e.Cancel = true;
                    }
                }
                else if (node.Tag is SPWeb) {
                    try {
                        ExplorerWeb(node);
                    }
                    catch {
                        MessageBox.Show("You may not have the permissions to view this web.");
                        node.ImageIndex = 4;
                        node.SelectedImageIndex = 4;
                        node.Tag = null;
                        e.Cancel = true;
                    }                    
                }
                node.Text = text;
            }
        }

    }
}
