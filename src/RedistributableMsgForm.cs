using System.Windows.Forms;

namespace LandeVia {
    /// <summary>
    /// Shown when velralio_BcDfu.dll is beside the program but can't be loaded, which means the
    /// Visual C++ 2015 runtime it needs is missing.
    /// </summary>
    public partial class RedistributableMsgForm : Form {
        public RedistributableMsgForm() {
            InitializeComponent();
        }
    }
}
