using System;
using System.Windows.Forms;

namespace LandeVia {
    /// <summary>
    /// Reinstalls the DFU driver through devcon: the device is removed, then the hardware is
    /// scanned again, and devcon's output goes into the log.
    /// </summary>
    public partial class DriverInstaller : Form {
        public DriverInstaller() {
            InitializeComponent();
        }

        private void btnInstall_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            LogHelper.WriteInFile("\r\n-------------------- Reinstall driver -----------");
            LogHelper.ExecuteDevConCmd("remove \"USB\\VID_0A12&PID_FFFF\"");
            LogHelper.ExecuteDevConCmd("rescan");
            Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
