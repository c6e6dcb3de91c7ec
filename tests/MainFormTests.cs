/*
 * These tests start MainForm on a temporary farm file and GAC folder, drive it through named
 * controls, tree selections and button clicks, then check the trees, the cache file and the saved
 * farm file. The constructor points Settings.GacPath, Settings.CacheFile and the SPFARM variable
 * at a fresh folder for each test, and Dispose closes the form and deletes that folder. These
 * settings, the variable and Application.OpenForms are shared by the whole process, which is why
 * test parallelization is disabled for the assembly. Modal answers any message box or dialog that
 * a click opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.SharePoint;
using OSSEventManager.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OSSEventManager.Tests {
    /// <summary>
    /// The receiver the GAC scan finds once this assembly is copied into the test GacPath.
    /// </summary>
    public class AuditReceiver : SPItemEventReceiver {
        public override void ItemAdded(SPItemEventProperties properties) {
        }

        public override void ItemDeleting(SPItemEventProperties properties) {
        }

        /// <summary>
        /// The GAC tests expect only ItemAdded and ItemDeleting under this class, so Log is not
        /// listed, and adding another override would change those assertions.
        /// </summary>
        public void Log() {
        }
    }

    /// <summary>
    /// Drives MainForm as Program starts it, on a farm file and a GAC folder of its own.
    /// </summary>
    public class MainFormTests : IDisposable {
        private const string Audit = "OSSEventManager.Tests.AuditReceiver";
        /// <summary>
        /// The scan shows this full name as the class node's tooltip and writes it as the first
        /// field of each cache line.
        /// </summary>
        private static readonly string AuditAssembly = typeof(AuditReceiver).Assembly.FullName;
        /// <summary>
        /// Each test instance gets its own random folder under the temp path, so nothing carries
        /// over between tests.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private MainForm _form;

        public MainFormTests() {
            Directory.CreateDirectory(Path.Combine(_dir, "gac"));
            Settings.Default["GacPath"] = Path.Combine(_dir, "gac");
            Settings.Default["CacheFile"] = CacheFile;
            Environment.SetEnvironmentVariable("SPFARM", FarmFile);
            // In this farm, Web80's Root web holds Sub, Closed (Denied), Docs with two receivers,
            // Gallery (Hidden) and Locked (Manageable='false'), and Web81 is Denied. The tests'
            // expected names and messages come from this layout.
            File.WriteAllText(FarmFile, @"<Farm>
  <WebApplication Name='Web80' Url='http://localhost/'>
    <Site>
      <Web Title='Root' Description='Root web'>
        <Web Title='Sub' Description='Sub web' />
        <Web Title='Closed' Denied='true' />
        <List Title='Docs' Description='Documents'>
          <Receiver Assembly='" + AuditAssembly + @"' Class='" + Audit + @"' Type='ItemAdded' />
          <Receiver Assembly='Other' Class='Other.Receiver' Type='ItemUpdated' />
        </List>
        <List Title='Gallery' Hidden='true' />
        <List Title='Locked' Manageable='false' />
      </Web>
    </Site>
  </WebApplication>
  <WebApplication Name='Web81' Url='http://localhost:81/' Denied='true' />
</Farm>");
        }

        /// <summary>
        /// Directory.Delete with true removes the GAC copy, the farm file and the cache together.
        /// </summary>
        public void Dispose() {
            if (_form != null) {
                _form.Close();
            }
            Directory.Delete(_dir, true);
        }

        private string FarmFile {
            get { return Path.Combine(_dir, "farm.xml"); }
        }

        private string CacheFile {
            get { return Path.Combine(_dir, "AsmCache.txt"); }
        }

        private string GacCopy {
            get { return Path.Combine(_dir, "gac", "Receivers.dll"); }
        }

        /// <summary>
        /// Closing and recreating the form lets a test restart MainForm after it edits the cache
        /// file, so the new form reads that file again.
        /// </summary>
        private void Start() {
            if (_form != null) {
                _form.Close();
            }
            _form = new MainForm();
            _form.Show();
        }

        /// <summary>
        /// The search covers all descendants, and the first match is taken; if no control has the
        /// name, indexing the empty array throws.
        /// </summary>
        private T Find<T>(string name) where T : Control {
            return (T)_form.Controls.Find(name, true)[0];
        }

        private TreeView Sites {
            get { return Find<TreeView>("explorerView"); }
        }

        private TreeView Gac {
            get { return Find<TreeView>("asmView"); }
        }

        private static string[] Texts(TreeNodeCollection nodes) {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static TreeNode Node(TreeNodeCollection nodes, string text) {
            // Single makes a test fail when two nodes share the text, as well as when none has it.
            return nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        /// <summary>
        /// Selects Root under Web80 in the site tree, loading both levels.
        /// </summary>
        private static TreeNode OpenRoot(TreeView sites) {
            // Selecting the web application first is what loads its site level, so
            // Nodes[0].Nodes[0] only exists after this line.
            sites.SelectedNode = sites.Nodes[0];
            sites.SelectedNode = sites.Nodes[0].Nodes[0];
            return sites.Nodes[0].Nodes[0];
        }

        private void Click(string button) {
            Find<Button>(button).PerformClick();
        }

        /// <summary>
        /// Runs the action, closes the first modal window it opens from a timer and returns that
        /// window's text (Mono's message box keeps it in msgbox_text), or null when none opened.
        /// </summary>
        private static string Modal(Action action) {
            // This is a Windows Forms timer, so it ticks on the UI thread only while the modal
            // loop started by the action pumps messages. If the action opens nothing modal, it
            // returns before any tick can act, and the result stays null.
            string text = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate {
                foreach (Form form in Application.OpenForms) {
                    if (form.Modal) {
                        FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // With no msgbox_text field, the text is the dialog's control texts joined
                        // by "|" in Controls order. For the About box this gives product name,
                        // version and the OK button.
                        text = message != null ? (string)message.GetValue(form) : string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
                        timer.Stop();
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }

        private string[] ListReceivers(string title) {
            // This reads back from disk, so it sees only what was saved. It returns "Class;Type"
            // for each receiver in document order.
            return XDocument.Load(FarmFile).Descendants("List").Single(l => (string)l.Attribute("Title") == title)
                .Elements("Receiver").Select(r => (string)r.Attribute("Class") + ";" + (string)r.Attribute("Type")).ToArray();
        }

        [Fact]
        public void SiteTreeListsWebApplicationsAndRefreshRebuildsIt() {
            Start();
            Assert.Equal(new[] { "Web80", "Web81" }, Texts(Sites.Nodes));
            Assert.Equal("http://localhost/", Sites.Nodes[0].ToolTipText);
            XDocument farm = XDocument.Load(FarmFile);
            // Web81 is removed from the file on disk, so only a refresh that re-reads the farm can
            // drop it from the tree.
            farm.Root.Elements("WebApplication").Last().Remove();
            farm.Save(FarmFile);
            Click("buttonRefreshSite");
            Assert.Equal(new[] { "Web80" }, Texts(Sites.Nodes));
        }

        [Fact]
        public void SelectingWebApplicationThenWebLoadsSitesWebsAndVisibleLists() {
            Start();
            TreeNode root = OpenRoot(Sites);
            Assert.Equal(new[] { "Root" }, Texts(Sites.Nodes[0].Nodes));
            Assert.Equal("Root web", root.ToolTipText);
            // Webs come before lists, and Gallery is left out because it is hidden. Locked still
            // appears here, before its permission is checked.
            Assert.Equal(new[] { "Sub", "Closed", "Docs", "Locked" }, Texts(root.Nodes));
            Assert.Equal(2, Node(root.Nodes, "Docs").ImageIndex);

            // An explorer with no ListSelected handler still selects a list.
            using (Form form = new Form()) {
                OSSExplorer explorer = new OSSExplorer();
                form.Controls.Add(explorer);
                form.Show();
                explorer.StartExplorer();
                TreeView view = (TreeView)explorer.Controls.Find("explorerView", true)[0];
                view.SelectedNode = Node(OpenRoot(view).Nodes, "Docs");
                Assert.IsAssignableFrom<SPList>(explorer.Selected);
            }
        }

        [Fact]
        public void UnmanageableListAndDeniedNodesTurnGrayWithTheirMessage() {
            Start();
            TreeNode root = OpenRoot(Sites);
            TreeNode locked = Node(root.Nodes, "Locked");
            // The first selection of Locked shows the message and sets image 5. The second shows
            // nothing, and in both cases the selection falls back to root.
            Assert.Equal("You may not have the permissions to manage this list.", Modal(() => Sites.SelectedNode = locked));
            Assert.Equal(5, locked.ImageIndex);
            Assert.Null(Modal(() => Sites.SelectedNode = locked));
            Assert.Same(root, Sites.SelectedNode);

            TreeNode closed = Node(root.Nodes, "Closed");
            // The denied web gets image 4 and the denied web application image 3, each with its
            // own message, and the selection still returns to root.
            Assert.Equal("You may not have the permissions to view this web.", Modal(() => Sites.SelectedNode = closed));
            Assert.Equal(4, closed.ImageIndex);
            Assert.Equal("You may not have the permissions to view this web application.", Modal(() => Sites.SelectedNode = Sites.Nodes[1]));
            Assert.Equal(3, Sites.Nodes[1].ImageIndex);
            Assert.Same(root, Sites.SelectedNode);
        }

        [Fact]
        public void LogoOpensAboutBox() {
            Start();
            PictureBox logo = Find<PictureBox>("pictureBoxLogo");
            // OnClick is protected, so it is invoked by reflection to raise the logo's Click
            // without a mouse.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            string about = Modal(() => onClick.Invoke(logo, new object[] { EventArgs.Empty }));
            Assert.Equal("OSSEventManager|Version 1.0.0|OK", about);
        }

        [Fact]
        public void StartScansGacWithoutCacheAndReadsCacheOtherwise() {
            // Copying the test assembly in as Receivers.dll is what makes AuditReceiver appear to
            // the GAC scan.
            File.Copy(typeof(AuditReceiver).Assembly.Location, GacCopy);
            Start();
            Assert.Equal(new[] { Audit }, Texts(Gac.Nodes));
            Assert.Equal(new[] { "ItemAdded", "ItemDeleting" }, Texts(Gac.Nodes[0].Nodes));
            Assert.Equal(AuditAssembly, Gac.Nodes[0].ToolTipText);
            Assert.Equal(new[] { AuditAssembly + ";" + Audit + ";ItemAdded", AuditAssembly + ";" + Audit + ";ItemDeleting" }, File.ReadAllLines(CacheFile));

            // A valid cache replaces the scan, so the copied dll is ignored and only
            // Cached.Receiver is listed.
            File.WriteAllLines(CacheFile, new[] { "Cached;Cached.Receiver;ItemUpdated" });
            Start();
            Assert.Equal(new[] { "Cached.Receiver" }, Texts(Gac.Nodes));

            // A line with only two fields makes the cache unusable, so Start falls back to
            // scanning the folder.
            File.WriteAllLines(CacheFile, new[] { "Cached;Cached.Receiver" });
            Start();
            Assert.Equal(new[] { Audit }, Texts(Gac.Nodes));
        }

        [Fact]
        public void FullRefreshFindsAssemblyAddedSince() {
            Start();
            Assert.Empty(Gac.Nodes);
            File.Copy(typeof(AuditReceiver).Assembly.Location, GacCopy);
            Click("buttonRefreshFull");
            Assert.Equal(new[] { Audit }, Texts(Gac.Nodes));
        }

        [Fact]
        public void IncRefreshAddsOnlyNewerAssembliesAndScansAllWithoutCache() {
            File.WriteAllLines(CacheFile, new[] { "Cached;Cached.Receiver;ItemUpdated" });
            File.Copy(typeof(AuditReceiver).Assembly.Location, GacCopy);
            // The dll is an hour old, so the first incremental refresh skips it and leaves only
            // the cached entry.
            File.SetLastWriteTime(GacCopy, DateTime.Now.AddHours(-1));
            Start();
            Click("buttonRefreshInc");
            Assert.Equal(new[] { "Cached.Receiver" }, Texts(Gac.Nodes));

            File.SetLastWriteTime(GacCopy, DateTime.Now.AddHours(1));
            // The second click checks that an assembly already listed is not added again. The
            // cache ends with the cached line plus Audit's two handler lines, 3 in all.
            Click("buttonRefreshInc");
            Click("buttonRefreshInc");
            Assert.Equal(new[] { "Cached.Receiver", Audit }, Texts(Gac.Nodes));
            Assert.Equal(3, File.ReadAllLines(CacheFile).Length);

            File.Delete(CacheFile);
            // Without a cache file, the refresh warns, scans everything and rewrites the cache
            // with Audit's two lines only, which drops the Cached entry.
            Assert.Equal("Cache file error, fetching from GAC will take several minutes.", Modal(() => Click("buttonRefreshInc")));
            Assert.Equal(new[] { Audit }, Texts(Gac.Nodes));
            Assert.Equal(2, File.ReadAllLines(CacheFile).Length);
        }

        [Fact]
        public void ChangeOrderSwapsLayouts() {
            File.Copy(typeof(AuditReceiver).Assembly.Location, GacCopy);
            Start();
            // Changing the order puts receiver types at the top with classes under them, so Audit
            // sits under the second type, ItemDeleting.
            Click("buttonChange");
            Assert.Equal(new[] { "ItemAdded", "ItemDeleting" }, Texts(Gac.Nodes));
            Assert.Equal(new[] { Audit }, Texts(Gac.Nodes[1].Nodes));
            Click("buttonChange");
            Assert.Equal(new[] { Audit }, Texts(Gac.Nodes));
        }

        [Fact]
        public void SelectingListChecksInstalledHandlersAndShowsReceiversMissingFromGac() {
            File.Copy(typeof(AuditReceiver).Assembly.Location, GacCopy);
            Start();
            Sites.SelectedNode = Node(OpenRoot(Sites).Nodes, "Docs");
            // Other.Receiver is installed on Docs but is not in the GAC folder, so selecting the
            // list adds it. Only handlers installed on the list are checked.
            Assert.Equal(new[] { Audit, "Other.Receiver" }, Texts(Gac.Nodes));
            Assert.Equal(new[] { true, false }, Gac.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Checked));
            Assert.True(Node(Gac.Nodes[1].Nodes, "ItemUpdated").Checked);
        }

        [Fact]
        public void AddShowsHandlerCheckedAndRefusesEmptyField() {
            Start();
            // The type stays selected across the refused click and is used by the later successful
            // one.
            Find<ComboBox>("comboBoxType").SelectedItem = "ItemUpdating";
            Find<TextBox>("textBoxAssembly").Text = "Hand, Version=1.0.0.0";
            Assert.Equal("Assembly and Class must not be empty.", Modal(() => Click("buttonAdd")));
            Assert.Empty(Gac.Nodes);
            Find<TextBox>("textBoxClass").Text = "Hand.Receiver";
            Click("buttonAdd");
            Assert.Equal("Hand, Version=1.0.0.0", Gac.Nodes[0].ToolTipText);
            Assert.True(Node(Gac.Nodes[0].Nodes, "ItemUpdating").Checked);
        }

        [Fact]
        public void UpdateListEventsLeavesExactlyTheCheckedHandlersOnTheList() {
            File.Copy(typeof(AuditReceiver).Assembly.Location, GacCopy);
            Start();
            Assert.Equal("You must select a list from Site List first.", Modal(() => Click("buttonUpdate")));
            Sites.SelectedNode = Node(OpenRoot(Sites).Nodes, "Docs");
            // The update must remove ItemAdded, add ItemDeleting and keep Other.Receiver's
            // still-checked ItemUpdated; the assertion also fixes their order in the file.
            Node(Gac.Nodes[0].Nodes, "ItemAdded").Checked = false;
            Node(Gac.Nodes[0].Nodes, "ItemDeleting").Checked = true;
            Assert.Equal("List Docs Update Succeed!", Modal(() => Click("buttonUpdate")));
            Assert.Equal(new[] { Audit + ";ItemDeleting", "Other.Receiver;ItemUpdated" }, ListReceivers("Docs"));
        }
    }
}
