using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.SharePoint;
using OSSEventManager.Properties;

namespace OSSEventManager {
    /// <summary>
    /// Shows the event receivers found in the GAC, checked where they are installed.
    /// </summary>
    public partial class GacView : UserControl {
        private List<AssemblyHandler> _assemblyList = new List<AssemblyHandler>();
        private GacViewOrder _orderBy = GacViewOrder.ByClass;

        public GacView() {
            InitializeComponent();
        }

        public GacViewOrder OrderBy {
            get { return _orderBy; }
            set { _orderBy = value; }
        }

        public List<AssemblyHandler> AssemblyList {
            get { return _assemblyList; }
        }

        public void ChangeOrder(GacViewOrder order) {
            _orderBy = order;
            DrawView();
        }

        /// <summary>
        /// CacheFile and Incremental throw when the cache file is missing or a line is bad. Full and
        /// Incremental rewrite the cache file.
        /// </summary>
        public void GetAsmList(GetGacListType type) {
            List<AssemblyHandler> list = new List<AssemblyHandler>();
            DateTime newerThan = DateTime.MinValue;
            if (type != GetGacListType.Full) {
                foreach (string line in File.ReadAllLines(Settings.Default.CacheFile)) {
                    AssemblyHandler handler = new AssemblyHandler(line);
                    if (handler.Assembly == null) {
                        throw new FormatException("Bad cache line: " + line);
                    }
                    list.Add(handler);
                }
                newerThan = File.GetLastWriteTime(Settings.Default.CacheFile);
            }
            if (type != GetGacListType.CacheFile) {
                foreach (AssemblyHandler handler in ScanGac(newerThan)) {
                    if (!list.Exists(h => h.ToString() == handler.ToString())) {
                        list.Add(handler);
                    }
                }
                File.WriteAllLines(Settings.Default.CacheFile, list.ConvertAll(h => h.ToString()).ToArray());
            }
            _assemblyList = list;
            DrawView();
        }

        /// <summary>
        /// One handler per event method declared by each receiver class in the GAC assemblies
        /// written after newerThan. An assembly that can't be loaded is skipped.
        /// </summary>
        private List<AssemblyHandler> ScanGac(DateTime newerThan) {
            List<AssemblyHandler> found = new List<AssemblyHandler>();
            foreach (string file in Directory.GetFiles(Settings.Default.GacPath, "*.dll", SearchOption.AllDirectories)) {
                if (File.GetLastWriteTime(file) <= newerThan) {
                    continue;
                }
                try {
                    Assembly asm = Assembly.LoadFrom(file);
                    foreach (Type cls in asm.GetExportedTypes()) {
                        if (!cls.IsClass || !cls.IsSubclassOf(typeof(SPEventReceiverBase))) {
                            continue;
                        }
                        foreach (MethodInfo method in cls.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
                            if (Enum.IsDefined(typeof(SPEventReceiverType), method.Name)) {
                                found.Add(new AssemblyHandler(asm.FullName, cls.FullName, method.Name));
                            }
                        }
                    }
                }
                catch {
                }
            }
            return found;
        }

        /// <summary>
        /// Checks the handlers installed on the list, and adds its receivers that no handler matches.
        /// </summary>
        public void GetInstallInfoFromList(SPList list) {
            foreach (AssemblyHandler handler in _assemblyList) {
                handler.Installed = false;
            }
            foreach (SPEventReceiverDefinition def in list.EventReceivers) {
                AssemblyHandler match = _assemblyList.Find(h => h.Assembly == def.Assembly && h.Class == def.Class && h.Type == def.Type);
                if (match == null) {
                    match = new AssemblyHandler(def);
                    _assemblyList.Add(match);
                }
                match.Installed = true;
            }
            DrawView();
        }

        /// <summary>
        /// Adds a handler typed by hand, marked to be installed.
        /// </summary>
        public void AddAssembly(AssemblyHandler handler) {
            handler.Installed = true;
            _assemblyList.Add(handler);
            DrawView();
        }

        /// <summary>
        /// ByClass puts each class above its event types, ByType each event type above its classes.
        /// </summary>
        private void DrawView() {
            asmView.BeginUpdate();
            asmView.Nodes.Clear();
            bool byClass = _orderBy == GacViewOrder.ByClass;
            foreach (AssemblyHandler handler in _assemblyList) {
                string parentText = byClass ? handler.Class : handler.Method;
                TreeNode parent = asmView.Nodes[parentText];
                if (parent == null) {
                    parent = asmView.Nodes.Add(parentText, parentText);
                    if (byClass) {
                        parent.ToolTipText = handler.Assembly;
                    }
                }
                TreeNode leaf = parent.Nodes.Add(byClass ? handler.Method : handler.Class);
                leaf.Tag = handler;
                leaf.Checked = handler.Installed;
            }
            asmView.EndUpdate();
        }

        private void asmView_AfterCheck(object sender, TreeViewEventArgs e) {
            AssemblyHandler handler = e.Node.Tag as AssemblyHandler;
            if (handler != null) {
                handler.Installed = e.Node.Checked;
            }
        }
    }
}
