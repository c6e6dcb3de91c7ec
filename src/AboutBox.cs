using System.Windows.Forms;

namespace OSSEventManager {
    /// <summary>
    /// Shows the product name and version.
    /// </summary>
    public partial class AboutBox : Form {
        public AboutBox() {
            InitializeComponent();
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
