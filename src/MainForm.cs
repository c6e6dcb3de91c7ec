/*
 * Connects the site tree, the assembly view and the add-assembly panel. Picking a list in
 * ossExplorer1 hands it to gacView1 to load that list's install info. The refresh buttons reload
 * gacView1's assembly list and then reapply the current list selection. The update button rewrites
 * the selected list's event receivers from the assembly list. On load a splash form is shown while
 * the site tree and then the assembly list are fetched, falling back from the CacheFile mode to a
 * Full fetch when the first one throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.SharePoint;

namespace OSSEventManager {
    public partial class MainForm : Form {
        public MainForm() {
            InitializeComponent();
        }

        private void ossExplorer1_ListSelected(object sender, OSSExpEventArgs e) {
            gacView1.GetInstallInfoFromList(e.SelectedList);
        }

        private void buttonRefreshSite_Click(object sender, EventArgs e) {
            try {
                ossExplorer1.StartExplorer();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
                // Application.Exit returns to this handler, so the method simply ends after
                // posting the exit.
                Application.Exit();
            }
        }

        private void buttonRefreshFull_Click(object sender, EventArgs e) {
            gacView1.GetAsmList(GetGacListType.Full);
            // Selected may hold a web application, a web or null, so the cast keeps only lists;
            // reapplying install info makes the reloaded view reflect the selected list again.
            SPList selectedList = ossExplorer1.Selected as SPList;
            if (selectedList != null) {
                gacView1.GetInstallInfoFromList(selectedList);
            }
        }

        private void buttonRefreshInc_Click(object sender, EventArgs e) {
            try {
                gacView1.GetAsmList(GetGacListType.Incremental);
            }
            catch {
                MessageBox.Show("Cache file error, fetching from GAC will take several minutes.");
                gacView1.GetAsmList(GetGacListType.Full);
            }
            SPList selectedList = ossExplorer1.Selected as SPList;
            if (selectedList != null) {
                gacView1.GetInstallInfoFromList(selectedList);
            }
        }

        private void MainForm_Load(object sender, EventArgs e) {
            SplashForm splash = new SplashForm();
            splash.Show();
            splash.infoLabel.Text = "Fetching site list...";
            // The fetches run on the UI thread, so DoEvents lets the splash repaint its new label
            // text before the blocking call starts.
            Application.DoEvents();
            try {
                ossExplorer1.StartExplorer();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
                // Execution continues past Application.Exit, so the assembly fetch below still
                // runs after a failure here.
                Application.Exit();
            }
            splash.infoLabel.Text = "Fetching assembly info from cache file...";
            Application.DoEvents();
            try {
                gacView1.GetAsmList(GetGacListType.CacheFile);
            }
            catch {
                splash.infoLabel.Text = "Cache file missing...\r\nFetching from GAC, \r\nthis may take several minutes...";
                Application.DoEvents();
                gacView1.GetAsmList(GetGacListType.Full);
            }
            splash.Close();
        }

        private void buttonChange_Click(object sender, EventArgs e) {
            // Toggles between the two orders; any order other than ByClass switches to ByClass.
            if (gacView1.OrderBy == GacViewOrder.ByClass) {
                gacView1.ChangeOrder(GacViewOrder.ByType);
            }
            else {
                gacView1.ChangeOrder(GacViewOrder.ByClass);
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e) {
            SPList list = ossExplorer1.Selected as SPList;
            if (list == null) {
                MessageBox.Show("You must select a list from Site List first.");
                return;
            }
            List<AssemblyHandler> handlers = gacView1.AssemblyList;

            // A failed Delete or Add is only recorded and the loops go on, so every receiver is
            // attempted; all existing receivers are removed before any are added, so the list
            // holds just the installed handlers when both passes succeed.
            bool deleteOk = true;
            // Counting down means removing an entry does not shift the entries still to be
            // visited.
            for (int i = list.EventReceivers.Count - 1; i >= 0; i--) {
                try {
                    list.EventReceivers[i].Delete();
                }
                catch {
                    deleteOk = false;
                }
            }

            bool addOk = true;
            foreach (AssemblyHandler handler in handlers) {
                // Only handlers flagged Installed are registered; the rest stay off the list.
                if (!handler.Installed) {
                    continue;
                }
                try {
                    list.EventReceivers.Add(handler.Type, handler.Assembly, handler.Class);
                }
                catch {
                    addOk = false;
                }
            }

            string message;
            if (deleteOk && addOk) {
                message = "List " + list.Title + " Update Succeed!";
            }
            else {
                // Each failed pass adds its own line; for example, a delete failure alone shows
                // just the first sentence.
                message = "";
                if (!deleteOk) {
                    message += "Some Receivers may be not delete successfully.\r\n";
                }
                if (!addOk) {
                    message += "Some Receivers may be not add successfully.";
                }
            }
            MessageBox.Show(message);
        }

        private void pictureBoxLogo_Click(object sender, EventArgs e) {
            using (AboutBox about = new AboutBox()) {
                about.ShowDialog();
            }
        }
    }
}
