namespace LandeVia
{
    partial class ConfigurationForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.tableLayoutPanelDisp = new System.Windows.Forms.TableLayoutPanel();
            this.lblAutoConnect = new System.Windows.Forms.Label();
            this.tableLayoutPanelAudio = new System.Windows.Forms.TableLayoutPanel();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.rbLeftRight = new System.Windows.Forms.RadioButton();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.lblAudioOut = new System.Windows.Forms.Label();
            this.tableLayoutPanelAutoConnect = new System.Windows.Forms.TableLayoutPanel();
            this.cbAutoConnect = new System.Windows.Forms.CheckBox();
            this.lblKeyLock = new System.Windows.Forms.Label();
            this.lblPrivate = new System.Windows.Forms.Label();
            this.tableLayoutPanelKeyLock = new System.Windows.Forms.TableLayoutPanel();
            this.cbKeyLock = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelPrivate = new System.Windows.Forms.TableLayoutPanel();
            this.cbPrivateMode = new System.Windows.Forms.CheckBox();
            this.lblMicBtn = new System.Windows.Forms.Label();
            this.lblPwrOffTimeout = new System.Windows.Forms.Label();
            this.lblStreamLockTimeout = new System.Windows.Forms.Label();
            this.lblBootMode = new System.Windows.Forms.Label();
            this.tableLayoutPanelHeadset = new System.Windows.Forms.TableLayoutPanel();
            this.cbHeadsetButton = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelPwrOff = new System.Windows.Forms.TableLayoutPanel();
            this.tbPwrOff = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPwrOffTimeSec = new System.Windows.Forms.Label();
            this.tableLayoutPanelStreamLock = new System.Windows.Forms.TableLayoutPanel();
            this.tbStreamLockTimeout = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStreamLockTimeSec = new System.Windows.Forms.Label();
            this.tableLayoutPanelBootMode = new System.Windows.Forms.TableLayoutPanel();
            this.cbBootMode = new System.Windows.Forms.ComboBox();
            this.pbHelpAudioOutput = new System.Windows.Forms.PictureBox();
            this.pbAutoConnect = new System.Windows.Forms.PictureBox();
            this.pbKeyLock = new System.Windows.Forms.PictureBox();
            this.pbPrivateMode = new System.Windows.Forms.PictureBox();
            this.pbMicButton = new System.Windows.Forms.PictureBox();
            this.pbPowerOff = new System.Windows.Forms.PictureBox();
            this.pbStreamLock = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanelButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelDisp.SuspendLayout();
            this.tableLayoutPanelAudio.SuspendLayout();
            this.tableLayoutPanelAutoConnect.SuspendLayout();
            this.tableLayoutPanelKeyLock.SuspendLayout();
            this.tableLayoutPanelPrivate.SuspendLayout();
            this.tableLayoutPanelHeadset.SuspendLayout();
            this.tableLayoutPanelPwrOff.SuspendLayout();
            this.tableLayoutPanelStreamLock.SuspendLayout();
            this.tableLayoutPanelBootMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpAudioOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutoConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKeyLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrivateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMicButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPowerOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStreamLock)).BeginInit();
            this.flowLayoutPanelButton.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelDisp
            // 
            this.tableLayoutPanelDisp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanelDisp, "tableLayoutPanelDisp");
            this.tableLayoutPanelDisp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDisp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanelDisp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanelDisp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDisp.Controls.Add(this.lblAutoConnect, 1, 3);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelAudio, 2, 1);
            this.tableLayoutPanelDisp.Controls.Add(this.lblAudioOut, 1, 1);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelAutoConnect, 2, 3);
            this.tableLayoutPanelDisp.Controls.Add(this.lblKeyLock, 1, 5);
            this.tableLayoutPanelDisp.Controls.Add(this.lblPrivate, 1, 7);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelKeyLock, 2, 5);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelPrivate, 2, 7);
            this.tableLayoutPanelDisp.Controls.Add(this.lblMicBtn, 1, 9);
            this.tableLayoutPanelDisp.Controls.Add(this.lblPwrOffTimeout, 1, 11);
            this.tableLayoutPanelDisp.Controls.Add(this.lblStreamLockTimeout, 1, 13);
            this.tableLayoutPanelDisp.Controls.Add(this.lblBootMode, 1, 15);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelHeadset, 2, 9);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelPwrOff, 2, 11);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelStreamLock, 2, 13);
            this.tableLayoutPanelDisp.Controls.Add(this.tableLayoutPanelBootMode, 2, 15);
            this.tableLayoutPanelDisp.Controls.Add(this.pbHelpAudioOutput, 0, 1);
            this.tableLayoutPanelDisp.Controls.Add(this.pbAutoConnect, 0, 3);
            this.tableLayoutPanelDisp.Controls.Add(this.pbKeyLock, 0, 5);
            this.tableLayoutPanelDisp.Controls.Add(this.pbPrivateMode, 0, 7);
            this.tableLayoutPanelDisp.Controls.Add(this.pbMicButton, 0, 9);
            this.tableLayoutPanelDisp.Controls.Add(this.pbPowerOff, 0, 11);
            this.tableLayoutPanelDisp.Controls.Add(this.pbStreamLock, 0, 13);
            this.tableLayoutPanelDisp.Name = "tableLayoutPanelDisp";
            this.tableLayoutPanelDisp.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanelDisp_CellPaint);
            // 
            // lblAutoConnect
            // 
            resources.ApplyResources(this.lblAutoConnect, "lblAutoConnect");
            this.lblAutoConnect.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoConnect.Name = "lblAutoConnect";
            // 
            // tableLayoutPanelAudio
            // 
            this.tableLayoutPanelAudio.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelAudio, "tableLayoutPanelAudio");
            this.tableLayoutPanelAudio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanelAudio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanelAudio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanelAudio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAudio.Controls.Add(this.rbRight, 1, 0);
            this.tableLayoutPanelAudio.Controls.Add(this.rbLeftRight, 2, 0);
            this.tableLayoutPanelAudio.Controls.Add(this.rbLeft, 0, 0);
            this.tableLayoutPanelAudio.Name = "tableLayoutPanelAudio";
            // 
            // rbRight
            // 
            resources.ApplyResources(this.rbRight, "rbRight");
            this.rbRight.BackColor = System.Drawing.Color.Transparent;
            this.rbRight.Name = "rbRight";
            this.rbRight.TabStop = true;
            this.rbRight.UseVisualStyleBackColor = false;
            // 
            // rbLeftRight
            // 
            resources.ApplyResources(this.rbLeftRight, "rbLeftRight");
            this.rbLeftRight.BackColor = System.Drawing.Color.Transparent;
            this.rbLeftRight.Name = "rbLeftRight";
            this.rbLeftRight.TabStop = true;
            this.rbLeftRight.UseVisualStyleBackColor = false;
            // 
            // rbLeft
            // 
            resources.ApplyResources(this.rbLeft, "rbLeft");
            this.rbLeft.BackColor = System.Drawing.Color.Transparent;
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.TabStop = true;
            this.rbLeft.UseVisualStyleBackColor = false;
            // 
            // lblAudioOut
            // 
            resources.ApplyResources(this.lblAudioOut, "lblAudioOut");
            this.lblAudioOut.BackColor = System.Drawing.Color.Transparent;
            this.lblAudioOut.Name = "lblAudioOut";
            // 
            // tableLayoutPanelAutoConnect
            // 
            this.tableLayoutPanelAutoConnect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelAutoConnect, "tableLayoutPanelAutoConnect");
            this.tableLayoutPanelAutoConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAutoConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAutoConnect.Controls.Add(this.cbAutoConnect, 0, 0);
            this.tableLayoutPanelAutoConnect.Name = "tableLayoutPanelAutoConnect";
            // 
            // cbAutoConnect
            // 
            resources.ApplyResources(this.cbAutoConnect, "cbAutoConnect");
            this.cbAutoConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAutoConnect.Name = "cbAutoConnect";
            this.cbAutoConnect.UseVisualStyleBackColor = true;
            // 
            // lblKeyLock
            // 
            resources.ApplyResources(this.lblKeyLock, "lblKeyLock");
            this.lblKeyLock.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyLock.Name = "lblKeyLock";
            // 
            // lblPrivate
            // 
            resources.ApplyResources(this.lblPrivate, "lblPrivate");
            this.lblPrivate.BackColor = System.Drawing.Color.Transparent;
            this.lblPrivate.Name = "lblPrivate";
            // 
            // tableLayoutPanelKeyLock
            // 
            this.tableLayoutPanelKeyLock.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelKeyLock, "tableLayoutPanelKeyLock");
            this.tableLayoutPanelKeyLock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelKeyLock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelKeyLock.Controls.Add(this.cbKeyLock, 0, 0);
            this.tableLayoutPanelKeyLock.Name = "tableLayoutPanelKeyLock";
            // 
            // cbKeyLock
            // 
            resources.ApplyResources(this.cbKeyLock, "cbKeyLock");
            this.cbKeyLock.BackColor = System.Drawing.Color.Transparent;
            this.cbKeyLock.ForeColor = System.Drawing.Color.ForestGreen;
            this.cbKeyLock.Name = "cbKeyLock";
            this.cbKeyLock.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanelPrivate
            // 
            this.tableLayoutPanelPrivate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelPrivate, "tableLayoutPanelPrivate");
            this.tableLayoutPanelPrivate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPrivate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPrivate.Controls.Add(this.cbPrivateMode, 0, 0);
            this.tableLayoutPanelPrivate.Name = "tableLayoutPanelPrivate";
            // 
            // cbPrivateMode
            // 
            resources.ApplyResources(this.cbPrivateMode, "cbPrivateMode");
            this.cbPrivateMode.Name = "cbPrivateMode";
            this.cbPrivateMode.UseVisualStyleBackColor = true;
            // 
            // lblMicBtn
            // 
            resources.ApplyResources(this.lblMicBtn, "lblMicBtn");
            this.lblMicBtn.BackColor = System.Drawing.Color.Transparent;
            this.lblMicBtn.Name = "lblMicBtn";
            // 
            // lblPwrOffTimeout
            // 
            resources.ApplyResources(this.lblPwrOffTimeout, "lblPwrOffTimeout");
            this.lblPwrOffTimeout.BackColor = System.Drawing.Color.Transparent;
            this.lblPwrOffTimeout.Name = "lblPwrOffTimeout";
            // 
            // lblStreamLockTimeout
            // 
            resources.ApplyResources(this.lblStreamLockTimeout, "lblStreamLockTimeout");
            this.lblStreamLockTimeout.BackColor = System.Drawing.Color.Transparent;
            this.lblStreamLockTimeout.Name = "lblStreamLockTimeout";
            // 
            // lblBootMode
            // 
            resources.ApplyResources(this.lblBootMode, "lblBootMode");
            this.lblBootMode.BackColor = System.Drawing.Color.Transparent;
            this.lblBootMode.Name = "lblBootMode";
            // 
            // tableLayoutPanelHeadset
            // 
            this.tableLayoutPanelHeadset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelHeadset, "tableLayoutPanelHeadset");
            this.tableLayoutPanelHeadset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeadset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeadset.Controls.Add(this.cbHeadsetButton, 0, 0);
            this.tableLayoutPanelHeadset.Name = "tableLayoutPanelHeadset";
            // 
            // cbHeadsetButton
            // 
            resources.ApplyResources(this.cbHeadsetButton, "cbHeadsetButton");
            this.cbHeadsetButton.Name = "cbHeadsetButton";
            this.cbHeadsetButton.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPwrOff
            // 
            this.tableLayoutPanelPwrOff.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelPwrOff, "tableLayoutPanelPwrOff");
            this.tableLayoutPanelPwrOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelPwrOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelPwrOff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPwrOff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPwrOff.Controls.Add(this.tbPwrOff, 0, 0);
            this.tableLayoutPanelPwrOff.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanelPwrOff.Controls.Add(this.lblPwrOffTimeSec, 1, 0);
            this.tableLayoutPanelPwrOff.Name = "tableLayoutPanelPwrOff";
            // 
            // tbPwrOff
            // 
            resources.ApplyResources(this.tbPwrOff, "tbPwrOff");
            this.tbPwrOff.Name = "tbPwrOff";
            this.tbPwrOff.Validating += new System.ComponentModel.CancelEventHandler(this.tbPwrOff_Validating);
            this.tbPwrOff.Validated += new System.EventHandler(this.tbPwrOff_Validated);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // lblPwrOffTimeSec
            // 
            resources.ApplyResources(this.lblPwrOffTimeSec, "lblPwrOffTimeSec");
            this.lblPwrOffTimeSec.BackColor = System.Drawing.Color.Transparent;
            this.lblPwrOffTimeSec.Name = "lblPwrOffTimeSec";
            // 
            // tableLayoutPanelStreamLock
            // 
            this.tableLayoutPanelStreamLock.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelStreamLock, "tableLayoutPanelStreamLock");
            this.tableLayoutPanelStreamLock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelStreamLock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelStreamLock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStreamLock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStreamLock.Controls.Add(this.tbStreamLockTimeout, 0, 0);
            this.tableLayoutPanelStreamLock.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanelStreamLock.Controls.Add(this.lblStreamLockTimeSec, 1, 0);
            this.tableLayoutPanelStreamLock.Name = "tableLayoutPanelStreamLock";
            // 
            // tbStreamLockTimeout
            // 
            resources.ApplyResources(this.tbStreamLockTimeout, "tbStreamLockTimeout");
            this.tbStreamLockTimeout.Name = "tbStreamLockTimeout";
            this.tbStreamLockTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.tbStreamLockTimeout_Validating);
            this.tbStreamLockTimeout.Validated += new System.EventHandler(this.tbStreamLockTimeout_Validated);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // lblStreamLockTimeSec
            // 
            resources.ApplyResources(this.lblStreamLockTimeSec, "lblStreamLockTimeSec");
            this.lblStreamLockTimeSec.BackColor = System.Drawing.Color.Transparent;
            this.lblStreamLockTimeSec.Name = "lblStreamLockTimeSec";
            // 
            // tableLayoutPanelBootMode
            // 
            this.tableLayoutPanelBootMode.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelBootMode, "tableLayoutPanelBootMode");
            this.tableLayoutPanelBootMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBootMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBootMode.Controls.Add(this.cbBootMode, 0, 0);
            this.tableLayoutPanelBootMode.Name = "tableLayoutPanelBootMode";
            // 
            // cbBootMode
            // 
            resources.ApplyResources(this.cbBootMode, "cbBootMode");
            this.cbBootMode.FormattingEnabled = true;
            this.cbBootMode.Items.AddRange(new object[] {
            resources.GetString("cbBootMode.Items"),
            resources.GetString("cbBootMode.Items1"),
            resources.GetString("cbBootMode.Items2")});
            this.cbBootMode.Name = "cbBootMode";
            // 
            // pbHelpAudioOutput
            // 
            this.pbHelpAudioOutput.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbHelpAudioOutput, "pbHelpAudioOutput");
            this.pbHelpAudioOutput.Image = global::LandeVia.Properties.Resources.questionBubble;
            this.pbHelpAudioOutput.Name = "pbHelpAudioOutput";
            this.pbHelpAudioOutput.TabStop = false;
            // 
            // pbAutoConnect
            // 
            this.pbAutoConnect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbAutoConnect, "pbAutoConnect");
            this.pbAutoConnect.Image = global::LandeVia.Properties.Resources.questionBubble;
            this.pbAutoConnect.Name = "pbAutoConnect";
            this.pbAutoConnect.TabStop = false;
            // 
            // pbKeyLock
            // 
            this.pbKeyLock.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbKeyLock, "pbKeyLock");
            this.pbKeyLock.Image = global::LandeVia.Properties.Resources.questionBubble;
            this.pbKeyLock.Name = "pbKeyLock";
            this.pbKeyLock.TabStop = false;
            // 
            // pbPrivateMode
            // 
            this.pbPrivateMode.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPrivateMode, "pbPrivateMode");
            this.pbPrivateMode.Image = global::LandeVia.Properties.Resources.questionBubble;
            this.pbPrivateMode.Name = "pbPrivateMode";
            this.pbPrivateMode.TabStop = false;
            // 
            // pbMicButton
            // 
            this.pbMicButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbMicButton, "pbMicButton");
            this.pbMicButton.Image = global::LandeVia.Properties.Resources.questionBubble;
            this.pbMicButton.Name = "pbMicButton";
            this.pbMicButton.TabStop = false;
            // 
            // pbPowerOff
            // 
            this.pbPowerOff.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPowerOff, "pbPowerOff");
            this.pbPowerOff.Image = global::LandeVia.Properties.Resources.questionBubble;
            this.pbPowerOff.Name = "pbPowerOff";
            this.pbPowerOff.TabStop = false;
            // 
            // pbStreamLock
            // 
            this.pbStreamLock.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbStreamLock, "pbStreamLock");
            this.pbStreamLock.Image = global::LandeVia.Properties.Resources.questionBubble;
            this.pbStreamLock.Name = "pbStreamLock";
            this.pbStreamLock.TabStop = false;
            // 
            // flowLayoutPanelButton
            // 
            resources.ApplyResources(this.flowLayoutPanelButton, "flowLayoutPanelButton");
            this.flowLayoutPanelButton.BackColor = System.Drawing.Color.LightGray;
            this.flowLayoutPanelButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelButton.Controls.Add(this.btnExit);
            this.flowLayoutPanelButton.Controls.Add(this.btnOk);
            this.flowLayoutPanelButton.Name = "flowLayoutPanelButton";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelDisp, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelButton, 0, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 1000;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 700;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 200;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Info";
            // 
            // ConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            this.tableLayoutPanelDisp.ResumeLayout(false);
            this.tableLayoutPanelDisp.PerformLayout();
            this.tableLayoutPanelAudio.ResumeLayout(false);
            this.tableLayoutPanelAudio.PerformLayout();
            this.tableLayoutPanelAutoConnect.ResumeLayout(false);
            this.tableLayoutPanelAutoConnect.PerformLayout();
            this.tableLayoutPanelKeyLock.ResumeLayout(false);
            this.tableLayoutPanelKeyLock.PerformLayout();
            this.tableLayoutPanelPrivate.ResumeLayout(false);
            this.tableLayoutPanelPrivate.PerformLayout();
            this.tableLayoutPanelHeadset.ResumeLayout(false);
            this.tableLayoutPanelHeadset.PerformLayout();
            this.tableLayoutPanelPwrOff.ResumeLayout(false);
            this.tableLayoutPanelPwrOff.PerformLayout();
            this.tableLayoutPanelStreamLock.ResumeLayout(false);
            this.tableLayoutPanelStreamLock.PerformLayout();
            this.tableLayoutPanelBootMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpAudioOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutoConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKeyLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrivateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMicButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPowerOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStreamLock)).EndInit();
            this.flowLayoutPanelButton.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDisp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButton;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.RadioButton rbLeftRight;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.RadioButton rbRight;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAudio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAutoConnect;

        private System.Windows.Forms.Label lblAudioOut;
        private System.Windows.Forms.Label lblAutoConnect;
        private System.Windows.Forms.Label lblKeyLock;

        private System.Windows.Forms.Label lblPrivate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelKeyLock;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPrivate;

        private System.Windows.Forms.Label lblMicBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeadset;

        private System.Windows.Forms.Label lblPwrOffTimeout;
        private System.Windows.Forms.Label lblStreamLockTimeout;
        private System.Windows.Forms.Label lblBootMode;

        private System.Windows.Forms.TextBox tbPwrOff;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPwrOff;
        private System.Windows.Forms.Label lblPwrOffTimeSec;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStreamLock;
        private System.Windows.Forms.Label lblStreamLockTimeSec;

        private System.Windows.Forms.TextBox tbStreamLockTimeout;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBootMode;
        private System.Windows.Forms.ComboBox cbBootMode;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.PictureBox pbHelpAudioOutput;
        private System.Windows.Forms.PictureBox pbAutoConnect;
        private System.Windows.Forms.PictureBox pbKeyLock;
        private System.Windows.Forms.PictureBox pbPrivateMode;
        private System.Windows.Forms.PictureBox pbMicButton;
        private System.Windows.Forms.PictureBox pbPowerOff;
        private System.Windows.Forms.PictureBox pbStreamLock;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbAutoConnect;
        private System.Windows.Forms.CheckBox cbKeyLock;
        private System.Windows.Forms.CheckBox cbPrivateMode;
        private System.Windows.Forms.CheckBox cbHeadsetButton;
    }
}
