using System;
using System.Reflection;
using System.Windows.Forms;

namespace LandeVia {
    /// <summary>
    /// The about dialog: the program's name and its assembly version.
    /// </summary>
    public partial class InfoForm : Form {
        public InfoForm() {
            InitializeComponent();
        }

        private void InfoForm_Load(object sender, EventArgs e) {
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
