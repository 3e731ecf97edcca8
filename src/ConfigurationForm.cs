/*
 * Shows and edits a device's stored configuration keys through a CTORVIRIO instance. On Load every
 * row is hidden, then the table is rebuilt by the device's Version: below 137 only a boot mode
 * row; 137 to 139 the audio output row; 140 and up audio, headset button, key lock, private mode
 * and two timeouts. Holding exactly Ctrl+Alt while it loads adds boot mode and, for 140 and up,
 * auto connect. Each show method reads one PSKEY with GetContentPskey, falls back to a fixed value
 * when the read fails, fills its control and reveals its row. OK writes the controls back with
 * SetConfigurationMode in the same version bands, and the two timeout boxes are range-checked on
 * Validating.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace LandeVia {
    public partial class ConfigurationForm : Form {
        /// <summary>
        /// Device every key is read from and written to; set only by the two-argument constructor.
        /// </summary>
        CTORVIRIO torvirio;

        /// <summary>
        /// Bit flags stored in PSKEY_OPT_FLAGS. A set bit disables the feature; NONE leaves all three
        /// enabled.
        /// </summary>
        private enum PskeyOptFlags {
            NONE = 0x0000,
            OPT_MICBUTTON_DISABLED = 0x0001,
            OPT_KEYLOCK_DISABLED = 0x0002,
            OPT_PRIVATE_DISABLED = 0x0004,
            /// <summary>
            /// The three disable bits combined; showOptFlagsPath masks the stored value with it, so
            /// higher bits are ignored.
            /// </summary>
            ALL = 0x0007
        }

        /// <summary>
        /// Leaves torvirio unset; btnOk_Click's null check then skips every write.
        /// </summary>
        public ConfigurationForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Texts come from the langRes resources in the TORVIRIO assembly, for the culture the user
        /// selected. The boot mode items and the OK button keep their designer resource text.
        /// </summary>
        private void SetConfigurationFormLanguage(string LanguageUserSelected) {
            // Assembly.Load throws if the assembly cannot be found, and new CultureInfo throws for
            // a culture name it does not know; neither is caught here. GetString falls back
            // through parent cultures to the neutral resources and returns null for a missing key.
            Assembly assembly = Assembly.Load("TORVIRIO");
            var resourceManager = new ResourceManager("LandeVia.Resources.langRes", assembly);
            var culture = new CultureInfo(LanguageUserSelected);

            lblAudioOut.Text = resourceManager.GetString("confFormAudioOutput", culture);
            rbRight.Text = resourceManager.GetString("confFormRight", culture);
            rbLeft.Text = resourceManager.GetString("confFormLeft", culture);
            rbLeftRight.Text = resourceManager.GetString("confFormBoth", culture);
            // The *Msg fields filled here are not shown directly; SetMessageHelp attaches them as
            // tooltips when the form loads.
            AudioOutputMsg = resourceManager.GetString("confFormAudioOutputMsg", culture);

            lblAutoConnect.Text = resourceManager.GetString("confFormAutoConnect", culture);
            AutoConnectMsg = resourceManager.GetString("confFormAutoConnectMsg", culture);

            lblMicBtn.Text = resourceManager.GetString("confFormHeadsetButton", culture);
            HeadsetButtonMsg = resourceManager.GetString("confFormHeadsetButtonMsg", culture);

            lblKeyLock.Text = resourceManager.GetString("confFormKeyLock", culture);
            KeyLockMsg = resourceManager.GetString("confFormKeyLockMsg", culture);

            lblPrivate.Text = resourceManager.GetString("confFormPrivateMode", culture);
            PrivateModeMsg = resourceManager.GetString("confFormPrivateModeMsg", culture);

            lblPwrOffTimeout.Text = resourceManager.GetString("confFormPowerOffTimer", culture);
            PowerOffTimerMsg = resourceManager.GetString("confFormPowerOffTimerMsg", culture);
            // Both timeout rows share the same unit text.
            lblPwrOffTimeSec.Text = resourceManager.GetString("confFormSeconds", culture);
            // Shown by the ErrorProvider when tbPwrOff fails its range check.
            ErrorPwrOffTimerMsg = resourceManager.GetString("confFormErrorPwrOffTimerMsg", culture);

            lblStreamLockTimeout.Text = resourceManager.GetString("confFormStreamLockTimer", culture);
            StreamLockTimerMsg = resourceManager.GetString("confFormStreamLockTimerMsg", culture);
            lblStreamLockTimeSec.Text = resourceManager.GetString("confFormSeconds", culture);
            ErrorNumStreamLockTimerMsg = resourceManager.GetString("confFormErrorNumStreamLockTimerMsg", culture);

            btnExit.Text = resourceManager.GetString("btnExit", culture);

            Text = resourceManager.GetString("btnLangConfiguration", culture);
        }

        /// <summary>
        /// InitializeComponent must run first, since it creates the controls whose texts are then
        /// replaced.
        /// </summary>
        public ConfigurationForm(CTORVIRIO torvirio, string LanguageUserSelected) {
            this.torvirio = torvirio;
            InitializeComponent();
            SetConfigurationFormLanguage(LanguageUserSelected);
        }

        /// <summary>
        /// Called only from the Ctrl+Alt branch of DrawOptAndBootModePanel, so the auto connect row
        /// exists only for version 140 and up with those keys held.
        /// </summary>
        private void showAutoConnectPath() {
            ushort pskeyValue;
            if (torvirio.GetContentPskey(CTORVIRIO.PSKEY_AUTOCONNECT, out pskeyValue) == false)
                pskeyValue = 1;

            // Only bit 0 of PSKEY_AUTOCONNECT is used. If the read fails, auto connect shows as checked.
            int path = pskeyValue & 1;
            switch (path) {
                case 1:
                    cbAutoConnect.Checked = true;
                    break;
                default:
                    cbAutoConnect.Checked = false;
                    break;
            }
            // Revealing the row also makes cbAutoConnect.Visible true, which btnOk_Click tests
            // before saving auto connect.
            lblAutoConnect.Visible = tableLayoutPanelAutoConnect.Visible = pbAutoConnect.Visible = true;
        }

        private void showAudioPath() {
            ushort pskeyValue;
            if (torvirio.GetContentPskey(CTORVIRIO.PSKEY_OUT_CHANNEL, out pskeyValue) == false)
                pskeyValue = 0;

            // Only the low two bits are used. Example: a stored 6 gives 6 & 3 = 2, so "both"; 0
            // and 3 fall to left, and so does a failed read, which sets 0.
            int path = pskeyValue & 3;
            switch (path) {
                case 1:
                    rbRight.Checked = true;
                    break;
                case 2:
                    rbLeftRight.Checked = true;
                    break;
                default:
                    rbLeft.Checked = true;
                    break;
            }
            lblAudioOut.Visible = tableLayoutPanelAudio.Visible = pbHelpAudioOutput.Visible = true;
        }

        /// <summary>
        /// Falls back to 10 on a failed read. A device value outside 1 to 20 is shown as is, and
        /// tbStreamLockTimeout_Validating then keeps focus in the box until it is brought into
        /// range.
        /// </summary>
        private void showStreamLockTimeout() {
            ushort pskeyValue;
            if (torvirio.GetContentPskey(CTORVIRIO.PSKEY_STREAMLOCK_TIMEOUT, out pskeyValue) == false)
                pskeyValue = 10;

            tbStreamLockTimeout.Text = pskeyValue.ToString();
            lblStreamLockTimeout.Visible = tableLayoutPanelStreamLock.Visible = pbStreamLock.Visible = true;
        }

        /// <summary>
        /// Falls back to 120 on a failed read, inside the 60 to 1200 range that tbPwrOff_Validating
        /// enforces.
        /// </summary>
        private void showPwrOffTimeout() {
            ushort pskeyValue;
            if (torvirio.GetContentPskey(CTORVIRIO.PSKEY_POWEROFF_TIMEOUT, out pskeyValue) == false)
                pskeyValue = 120;

            tbPwrOff.Text = pskeyValue.ToString();
            lblPwrOffTimeout.Visible = tableLayoutPanelPwrOff.Visible = pbPowerOff.Visible = true;
        }

        /// <summary>
        /// A failed read counts as no flags set, so all three boxes show checked.
        /// </summary>
        private void showOptFlagsPath() {
            ushort pskeyValue;
            if (torvirio.GetContentPskey(CTORVIRIO.PSKEY_OPT_FLAGS, out pskeyValue) == false)
                pskeyValue = (ushort)PskeyOptFlags.NONE;

            // Each checkbox is the inverse of its disable bit. Example: 0x000D & 7 = 5 (MICBUTTON
            // and PRIVATE disabled) gives private unchecked, key lock checked, headset unchecked;
            // 0 takes the default branch and checks all three.
            switch (pskeyValue & (int)PskeyOptFlags.ALL) {
                case 1:
                    cbPrivateMode.Checked = true;
                    cbKeyLock.Checked = true;
                    cbHeadsetButton.Checked = false;                    
                    break;
                case 2:
                    cbPrivateMode.Checked = true;
                    cbKeyLock.Checked = false;
                    cbHeadsetButton.Checked = true;
                    break;
                case 3:
                    cbPrivateMode.Checked = true;
                    cbKeyLock.Checked = false;
                    cbHeadsetButton.Checked = false;
                    break;
                case 4:
                    cbPrivateMode.Checked = false;
                    cbKeyLock.Checked = true;
                    cbHeadsetButton.Checked = true;
                    break;
                case 5:
                    cbPrivateMode.Checked = false;
                    cbKeyLock.Checked = true;
                    cbHeadsetButton.Checked = false;
                    break;
                case 6:
                    cbPrivateMode.Checked = false;
                    cbKeyLock.Checked = false;
                    cbHeadsetButton.Checked = true;
                    break;
                case 7:
                    cbPrivateMode.Checked = false;
                    cbKeyLock.Checked = false;
                    cbHeadsetButton.Checked = false;
                    break;
                default:
                    cbPrivateMode.Checked = true;
                    cbKeyLock.Checked = true;
                    cbHeadsetButton.Checked = true;
                    break;
            }

            
                // The three rows are revealed whatever value was read.
                tableLayoutPanelHeadset.Visible = lblMicBtn.Visible = pbMicButton.Visible = true;
                tableLayoutPanelKeyLock.Visible = lblKeyLock.Visible = pbKeyLock.Visible = true;
                tableLayoutPanelPrivate.Visible = lblPrivate.Visible = pbPrivateMode.Visible = true;
            
        }

        /// <summary>
        /// A failed read marks the combo box red. The combo box holds three items, so any stored
        /// value above 2 throws in SelectedIndex; the catch marks it red and selects the first item
        /// instead.
        /// </summary>
        private void showBootMode() {
            ushort pskeyValue;
            if (torvirio.GetContentPskey(CTORVIRIO.PSKEY_BOOTMODE, out pskeyValue) == false)
                cbBootMode.BackColor = Color.Red;

            try {
                cbBootMode.SelectedIndex = pskeyValue;
            } catch {
                cbBootMode.BackColor = Color.Red;
                cbBootMode.SelectedIndex = 0;
            }
            // ModifierKeys must equal exactly Ctrl+Alt; with Shift held as well the row stays
            // hidden. Revealing it also makes cbBootMode.Visible true, which btnOk_Click checks
            // before saving.
            if ((ModifierKeys == (Keys.Control | Keys.Alt))) {
                cbBootMode.Visible = true;
                lblBootMode.Visible = true;
                tableLayoutPanelBootMode.Visible = true;
            }
        }

        /// <summary>
        /// Returns the result of SetConfigurationMode; btnOk_Click calls this only when the auto
        /// connect row is visible.
        /// </summary>
        private bool SaveAutoConnectPath() {
            ushort autoPath;
            bool success = false;

            if (cbAutoConnect.Checked) {
                autoPath = 1;
            } else {
                autoPath = 0;
            }
            // PSKEY_AUTOCONNECT takes 1 for auto connect on and 0 for off.
            success = torvirio.SetConfigurationMode(autoPath, CTORVIRIO.PSKEY_AUTOCONNECT);

            return success;
        }

        private bool SaveAudiopath() {
            bool success = false;

            // Writes 0 for left, 1 for right and 2 for both, matching the cases read in
            // showAudioPath. The value is also kept in torvirio.AudioPath.
            if (rbRight.Checked) {
                torvirio.AudioPath = 1;
            } else if (rbLeftRight.Checked) {
                torvirio.AudioPath = 2;
            } else {
                torvirio.AudioPath = 0;
            }
            success = torvirio.SetConfigurationMode(torvirio.AudioPath, CTORVIRIO.PSKEY_OUT_CHANNEL);

            return success;
        }


        /// <summary>
        /// Inverse of showOptFlagsPath: each unchecked box sets its disable bit. Example: private
        /// unchecked, key lock checked, headset unchecked gives 0x0004 | 0x0001 = 5. All three
        /// unchecked is the only combination left for the final else and writes ALL (7).
        /// </summary>
        private void SaveOptFlags() {
            ushort optFlags;
            if (cbPrivateMode.Checked == false && cbKeyLock.Checked == false && cbHeadsetButton.Checked == true) {
                optFlags = ((ushort)PskeyOptFlags.OPT_PRIVATE_DISABLED | (ushort)PskeyOptFlags.OPT_KEYLOCK_DISABLED);
            } else if (cbPrivateMode.Checked == false && cbKeyLock.Checked == true && cbHeadsetButton.Checked == false) {
                optFlags = ((ushort)PskeyOptFlags.OPT_PRIVATE_DISABLED | (ushort)PskeyOptFlags.OPT_MICBUTTON_DISABLED);
            } else if (cbPrivateMode.Checked == false && cbKeyLock.Checked == true && cbHeadsetButton.Checked == true) {
                optFlags = (ushort)PskeyOptFlags.OPT_PRIVATE_DISABLED;
            } else if (cbPrivateMode.Checked == true && cbKeyLock.Checked == false && cbHeadsetButton.Checked == false) {
                optFlags = ((ushort)PskeyOptFlags.OPT_KEYLOCK_DISABLED | (ushort)PskeyOptFlags.OPT_MICBUTTON_DISABLED);
            } else if (cbPrivateMode.Checked == true && cbKeyLock.Checked == false && cbHeadsetButton.Checked == true) {
                optFlags = (ushort)PskeyOptFlags.OPT_KEYLOCK_DISABLED;
            } else if (cbPrivateMode.Checked == true && cbKeyLock.Checked == true && cbHeadsetButton.Checked == false) {
                optFlags = (ushort)PskeyOptFlags.OPT_MICBUTTON_DISABLED;
            } else if (cbPrivateMode.Checked == true && cbKeyLock.Checked == true && cbHeadsetButton.Checked == true) {
                optFlags = (ushort)PskeyOptFlags.NONE;
            } else optFlags = (ushort)PskeyOptFlags.ALL;

            torvirio.SetConfigurationMode(optFlags, CTORVIRIO.PSKEY_OPT_FLAGS);
        }

        /// <summary>
        /// Writes the position of the selected item, the same mapping showBootMode reads back into
        /// SelectedIndex.
        /// </summary>
        private void SaveBootMode() {
            torvirio.SetConfigurationMode((ushort)cbBootMode.SelectedIndex, CTORVIRIO.PSKEY_BOOTMODE);
        }

        /// <summary>
        /// When the text does not parse as a ushort, TryParse leaves time at 0 and that 0 is
        /// written.
        /// </summary>
        private void SetTimeout(TextBox textBoxData, ushort pskey) {
            ushort time;
            ushort.TryParse(textBoxData.Text, out time);
            torvirio.SetConfigurationMode(time, pskey);
        }

        /// <summary>
        /// The form closes whether or not each write succeeds; the bool results of the save helpers
        /// are not checked.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            if (torvirio != null) {
                // Version bands: below 137 only boot mode can be saved; 137 to 139 saves the audio
                // path; 140 and up saves every key it shows. Boot mode is handled after this for all bands.
                if (torvirio.Version >= 137 && torvirio.Version < 140) {
                    SaveAudiopath();
                } else if (torvirio.Version >= 140) {
                    SaveAudiopath();
                    if (cbAutoConnect.Visible)
                        SaveAutoConnectPath();
                    SaveOptFlags();
                    SetTimeout(tbPwrOff, CTORVIRIO.PSKEY_POWEROFF_TIMEOUT);
                    SetTimeout(tbStreamLockTimeout, CTORVIRIO.PSKEY_STREAMLOCK_TIMEOUT);
                }
                // Visible reads through the parent panels, so it is true only when showBootMode
                // revealed the row; the test applies in every version band.
                if (cbBootMode.Visible)
                    SaveBootMode();
            }
            this.BackColor = Color.White;
            tableLayoutPanelDisp.Visible = true;
            btnOk.Visible = true;
            this.Close();
        }

        /// <summary>
        /// btnExit also carries DialogResult.Cancel from the designer; nothing is written to the
        /// device.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) {
            this.BackColor = Color.White;
            tableLayoutPanelDisp.Visible = true;
            btnOk.Visible = true;
            this.Close();
        }

        /// <summary>
        /// Order matters: InitTableLayoutPanel hides every row first, and each show method called
        /// by the draw helpers reveals only its own row, so rows not laid out stay hidden.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e) {
            ushort panelWidth = 610;
            //init all panels not visible:
            InitTableLayoutPanel();
            //mouseover message for information buttons:
            SetMessageHelp();
            //the panel view depends on the device version:
            if (torvirio.Version >= 137 && torvirio.Version < 140) {
                //BootMode configuration is available when Ctrl+Alt are pressed:
                if ((ModifierKeys == (Keys.Control | Keys.Alt))) {
                    DrawAudioAndBootModePanel(panelWidth, true);
                } else {
                    DrawAudioAndBootModePanel(panelWidth, false);
                }
            } else if (torvirio.Version >= 140) {
                //AutoConnect and BootMode rows are available when Ctrl+Alt are pressed:
                if ((ModifierKeys == (Keys.Control | Keys.Alt))) {
                    // With Ctrl+Alt the table needs eight content rows instead of six, hence 460
                    // instead of 400 pixels high.
                    DrawOptAndBootModePanel(panelWidth, 460, true);
                } else {
                    DrawOptAndBootModePanel(panelWidth, 400, false);
                }
            } else {
                //BootMode configuration available when Ctrl+Alt is pressed
                this.MinimumSize = new Size(panelWidth, 150);
                // One content row, index 1, holding the boot mode controls; showBootMode reveals
                // them only when Ctrl+Alt is held, otherwise the table stays empty.
                ConfigPanelForm(panelWidth, 150, 1);
                tableLayoutPanelDisp.Controls.Add(this.lblBootMode, 1, 1);
                tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelBootMode, 2, 1);
                showBootMode();
            }
        }

        /// <summary>
        /// Does not touch the boot mode combo box itself; its visibility follows
        /// tableLayoutPanelBootMode.
        /// </summary>
        private void InitTableLayoutPanel() {
            lblAudioOut.Visible = tableLayoutPanelAudio.Visible = pbHelpAudioOutput.Visible = false;
            lblAutoConnect.Visible = tableLayoutPanelAutoConnect.Visible = pbAutoConnect.Visible = false;
            lblKeyLock.Visible = tableLayoutPanelKeyLock.Visible = pbKeyLock.Visible = false;
            lblPrivate.Visible = tableLayoutPanelPrivate.Visible = pbPrivateMode.Visible = false;
            lblMicBtn.Visible = tableLayoutPanelHeadset.Visible = pbMicButton.Visible = false;
            lblPwrOffTimeout.Visible = tableLayoutPanelPwrOff.Visible = pbPowerOff.Visible = false;
            lblStreamLockTimeout.Visible = tableLayoutPanelStreamLock.Visible = pbStreamLock.Visible = false;
            lblBootMode.Visible = tableLayoutPanelBootMode.Visible = false;
            tableLayoutPanelDisp.Visible = true;
        }

        /// <summary>
        /// Must run after SetConfigurationFormLanguage has filled the message fields; with the
        /// parameterless constructor they are still empty.
        /// </summary>
        private void SetMessageHelp() {
            toolTip1.SetToolTip(pbAutoConnect, AutoConnectMsg);
            toolTip1.SetToolTip(pbHelpAudioOutput, AudioOutputMsg);
            toolTip1.SetToolTip(pbMicButton, HeadsetButtonMsg);
            toolTip1.SetToolTip(pbPowerOff, PowerOffTimerMsg);
            toolTip1.SetToolTip(pbPrivateMode, PrivateModeMsg);
            toolTip1.SetToolTip(pbStreamLock, StreamLockTimerMsg);
            toolTip1.SetToolTip(pbKeyLock, KeyLockMsg);
        }

        /// <summary>
        /// MinimumSize is set here and ConfigPanelForm sets the same Size and MaximumSize, so the
        /// window cannot be resized. Content rows sit at odd indices: audio 1, headset 3, key lock
        /// 5, private 7, power off 9, stream lock 11, and with bootEnable auto connect 13 and boot
        /// mode 15.
        /// </summary>
        private void DrawOptAndBootModePanel(ushort panelWidthSize, ushort panelHeightSize, bool bootEnable) {
            this.MinimumSize = new Size(panelWidthSize, panelHeightSize);
            if (bootEnable) {
                ConfigPanelForm(panelWidthSize, panelHeightSize, 8);
                tableLayoutPanelDisp.Controls.Add(this.pbAutoConnect, 0, 13);
                tableLayoutPanelDisp.Controls.Add(this.lblAutoConnect, 1, 13);
                tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelAutoConnect, 2, 13);
                showAutoConnectPath();
                tableLayoutPanelDisp.Controls.Add(this.lblBootMode, 1, 15);
                tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelBootMode, 2, 15);
                showBootMode();
            } else {
                ConfigPanelForm(panelWidthSize, panelHeightSize, 6);
            }
            //AudioOutput labels are being drawn:
            tableLayoutPanelDisp.Controls.Add(this.pbHelpAudioOutput, 0, 1);
            tableLayoutPanelDisp.Controls.Add(this.lblAudioOut, 1, 1);
            tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelAudio, 2, 1);
            showAudioPath();
            //the rest of the labels:
            tableLayoutPanelDisp.Controls.Add(this.pbMicButton, 0, 3);
            tableLayoutPanelDisp.Controls.Add(this.lblMicBtn, 1, 3);
            tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelHeadset, 2, 3);
            tableLayoutPanelDisp.Controls.Add(this.pbKeyLock, 0, 5);
            tableLayoutPanelDisp.Controls.Add(this.lblKeyLock, 1, 5);
            tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelKeyLock, 2, 5);
            tableLayoutPanelDisp.Controls.Add(this.pbPrivateMode, 0, 7);
            tableLayoutPanelDisp.Controls.Add(this.lblPrivate, 1, 7);
            tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelPrivate, 2, 7);
            showOptFlagsPath();
            tableLayoutPanelDisp.Controls.Add(this.pbPowerOff, 0, 9);
            tableLayoutPanelDisp.Controls.Add(this.lblPwrOffTimeout, 1, 9);
            tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelPwrOff, 2, 9);
            showPwrOffTimeout();
            tableLayoutPanelDisp.Controls.Add(this.pbStreamLock, 0, 11);
            tableLayoutPanelDisp.Controls.Add(this.lblStreamLockTimeout, 1, 11);
            tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelStreamLock, 2, 11);
            showStreamLockTimeout();
        }

        /// <summary>
        /// Controls.Clear drops the designer's cell placement, so callers must add their controls
        /// after this call. Each requested row adds two styles: a 5 pixel spacer at an even index
        /// and a 50 percent content row at the odd index after it. Example: row = 8 gives 16
        /// styles, with content rows at 1, 3 ... 15.
        /// </summary>
        private void ConfigPanelForm(ushort panelWidth, ushort panelHeight, int row) {
            this.Size = new Size(panelWidth, panelHeight);
            this.MaximumSize = new Size(panelWidth, panelHeight);

            tableLayoutPanelDisp.Controls.Clear();
            tableLayoutPanelDisp.RowStyles.Clear();
            tableLayoutPanelDisp.RowCount = row;

            for (int y = 0; y < row; y++) {
                tableLayoutPanelDisp.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
                tableLayoutPanelDisp.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            }
        }

        /// <summary>
        /// With bootEnable there are two content rows (audio at 1, boot mode at 3) in 200 pixels;
        /// otherwise one row in 140.
        /// </summary>
        private void DrawAudioAndBootModePanel(ushort panelWidthSize, bool bootEnable) {
            if (bootEnable) {
                ConfigPanelForm(panelWidthSize, 200, 2);
                tableLayoutPanelDisp.Controls.Add(this.lblBootMode, 1, 3);
                tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelBootMode, 2, 3);
                showBootMode();
            } 
            else {
                ConfigPanelForm(panelWidthSize, 140, 1);
            }
            tableLayoutPanelDisp.Controls.Add(this.pbHelpAudioOutput, 0, 1);
            tableLayoutPanelDisp.Controls.Add(this.lblAudioOut, 1, 1);
            tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelAudio, 2, 1);
            showAudioPath();
        }

        /// <summary>
        /// Shades odd rows, which ConfigPanelForm makes the content rows; the 5 pixel spacer rows
        /// at even indices stay white.
        /// </summary>
        private void tableLayoutPanelDisp_CellPaint(object sender, TableLayoutCellPaintEventArgs e) {
            if ((e.Row % 2) != 0) e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
        }

        /// <summary>
        /// Text that does not parse leaves the value at 0, which is below 1 and so rejected.
        /// Example: "25" is above 20, so focus stays in the box with its text selected and the
        /// error icon shown.
        /// </summary>
        private void tbStreamLockTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            ushort StreamLockTimer;
            ushort.TryParse(tbStreamLockTimeout.Text, out StreamLockTimer);

            if (StreamLockTimer < 1 || StreamLockTimer > 20) {
                e.Cancel = true;
                tbStreamLockTimeout.Select(0, tbStreamLockTimeout.Text.Length);

                this.errorProvider1.SetError(tbStreamLockTimeout, ErrorNumStreamLockTimerMsg);
            }
        }

        /// <summary>
        /// Accepts 60 to 1200; empty or non-numeric text gives 0 and is rejected like any value out
        /// of range.
        /// </summary>
        private void tbPwrOff_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            ushort PwrOffTimer;
            ushort.TryParse(tbPwrOff.Text, out PwrOffTimer);

            if (PwrOffTimer < 60 || PwrOffTimer > 1200) {
                e.Cancel = true;
                tbPwrOff.Select(0, tbPwrOff.Text.Length);

                this.errorProvider1.SetError(tbPwrOff, ErrorPwrOffTimerMsg);
            }
        }

        /// <summary>
        /// Runs only after Validating passes, and clears the error icon set there.
        /// </summary>
        private void tbStreamLockTimeout_Validated(object sender, EventArgs e) {
            this.errorProvider1.SetError(tbStreamLockTimeout, "");
        }

        private void tbPwrOff_Validated(object sender, EventArgs e) {
            this.errorProvider1.SetError(tbPwrOff, "");
        }

        //Ressourcen-Comments
        private string StreamLockTimerMsg = "";
        /// <summary>
        /// These message fields are filled by SetConfigurationFormLanguage and stay empty with the
        /// parameterless constructor.
        /// </summary>
        private string PrivateModeMsg = "";
        private string PowerOffTimerMsg = "";
        private string HeadsetButtonMsg = "";
        private string AutoConnectMsg = "";
        private string AudioOutputMsg = "";
        private string KeyLockMsg = "";
        private string ErrorNumStreamLockTimerMsg = "";
        private string ErrorPwrOffTimerMsg = "";
    }
}
