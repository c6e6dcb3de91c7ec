using System.Windows.Forms;

namespace OSSEventManager {
    /// <summary>
    /// Shows start-up progress in infoLabel while MainForm loads.
    /// </summary>
    public partial class SplashForm : Form {
        public SplashForm() {
            InitializeComponent();
        }
    }
}
