/*
 * A user control for adding a handler by hand: it takes an assembly name, a class name and one
 * receiver type, and passes them to the GacView given through GacViewControl. That view must be
 * set before any click that gets past the empty-field check.
 */
using System;
using System.Windows.Forms;
using Microsoft.SharePoint;

namespace OSSEventManager {
    /// <summary>
    /// Adds a handler typed by hand to the GAC view.
    /// </summary>
    public partial class AddAsmForm : UserControl {
        private GacView _gacView;

        public AddAsmForm() {
            InitializeComponent();
            // The list holds the enum's names in declaration order, so index 0 preselects its
            // first type.
            comboBoxType.Items.AddRange(Enum.GetNames(typeof(SPEventReceiverType)));
            comboBoxType.SelectedIndex = 0;
        }

        public GacView GacViewControl {
            get { return _gacView; }
            set { _gacView = value; }
        }

        private void buttonAdd_Click(object sender, EventArgs e) {
            if (textBoxAssembly.Text.Length == 0 || textBoxClass.Text.Length == 0) {
                MessageBox.Show("Assembly and Class must not be empty.");
                return;
            }
            _gacView.AddAssembly(new AssemblyHandler(textBoxAssembly.Text, textBoxClass.Text, comboBoxType.Text));
        }
    }
}
