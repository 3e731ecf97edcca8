namespace LandeVia
{
    partial class torvirioForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(torvirioForm));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.timerPogressBar = new System.Windows.Forms.Timer(this.components);
            this.m_AsyncWorker = new System.ComponentModel.BackgroundWorker();
            this.tabMLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.deutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.españolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.françaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tabMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tabTORVIRIODevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tabUpdateFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tabTORVIRIOConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tabExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tabInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tabDiagnostinfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tabSendDiagnosticInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tabOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tabReinstallDriver = new System.Windows.Forms.ToolStripMenuItem();
            this.reinstallDriverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerImages = new System.Windows.Forms.Timer(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRightButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdateFile = new System.Windows.Forms.ToolStripMenuItem();
            this.timerUpdateUI = new System.Windows.Forms.Timer(this.components);
            this.timerDebug = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBarUpdate = new System.Windows.Forms.ProgressBar();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpUpper = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxTORVIRIO = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.pbToggleAudio = new System.Windows.Forms.PictureBox();
            this.lblFileInfo = new System.Windows.Forms.Label();
            this.txtFileInfo = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.txtDevice = new System.Windows.Forms.Label();
            this.txtDeviceInfo = new System.Windows.Forms.Label();
            this.pbHeadset = new System.Windows.Forms.PictureBox();
            this.lblDeviceInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.csrEventWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripRightButton.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpUpper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTORVIRIO)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbToggleAudio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeadset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // timerPogressBar
            // 
            this.timerPogressBar.Tick += new System.EventHandler(this.timerPogressBar_Tick);
            // 
            // m_AsyncWorker
            // 
            this.m_AsyncWorker.WorkerReportsProgress = true;
            this.m_AsyncWorker.WorkerSupportsCancellation = true;
            this.m_AsyncWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.m_AsyncWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.m_AsyncWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // tabMLanguage
            // 
            this.tabMLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deutchToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.españolToolStripMenuItem,
            this.françaisToolStripMenuItem,
            this.portugueseToolStripMenuItem});
            resources.ApplyResources(this.tabMLanguage, "tabMLanguage");
            this.tabMLanguage.Name = "tabMLanguage";
            // 
            // deutchToolStripMenuItem
            // 
            resources.ApplyResources(this.deutchToolStripMenuItem, "deutchToolStripMenuItem");
            this.deutchToolStripMenuItem.Name = "deutchToolStripMenuItem";
            this.deutchToolStripMenuItem.Click += new System.EventHandler(this.deutchToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // españolToolStripMenuItem
            // 
            resources.ApplyResources(this.españolToolStripMenuItem, "españolToolStripMenuItem");
            this.españolToolStripMenuItem.Name = "españolToolStripMenuItem";
            this.españolToolStripMenuItem.Click += new System.EventHandler(this.españolToolStripMenuItem_Click);
            // 
            // françaisToolStripMenuItem
            // 
            resources.ApplyResources(this.françaisToolStripMenuItem, "françaisToolStripMenuItem");
            this.françaisToolStripMenuItem.Name = "françaisToolStripMenuItem";
            this.françaisToolStripMenuItem.Click += new System.EventHandler(this.françaisToolStripMenuItem_Click);
            // 
            // portugueseToolStripMenuItem
            // 
            resources.ApplyResources(this.portugueseToolStripMenuItem, "portugueseToolStripMenuItem");
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            this.portugueseToolStripMenuItem.Click += new System.EventHandler(this.portugueseToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabMenu,
            this.tabMLanguage,
            this.tabHelp});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // tabMenu
            // 
            this.tabMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabTORVIRIODevice,
            this.tabUpdateFile,
            this.tabTORVIRIOConfiguration,
            this.tabExit});
            resources.ApplyResources(this.tabMenu, "tabMenu");
            this.tabMenu.Name = "tabMenu";
            // 
            // tabTORVIRIODevice
            // 
            resources.ApplyResources(this.tabTORVIRIODevice, "tabTORVIRIODevice");
            this.tabTORVIRIODevice.Name = "tabTORVIRIODevice";
            this.tabTORVIRIODevice.Click += new System.EventHandler(this.tabTORVIRIODevice_Click);
            // 
            // tabUpdateFile
            // 
            resources.ApplyResources(this.tabUpdateFile, "tabUpdateFile");
            this.tabUpdateFile.Name = "tabUpdateFile";
            this.tabUpdateFile.Click += new System.EventHandler(this.tabUpdateFile_Click);
            // 
            // tabTORVIRIOConfiguration
            // 
            resources.ApplyResources(this.tabTORVIRIOConfiguration, "tabTORVIRIOConfiguration");
            this.tabTORVIRIOConfiguration.Name = "tabTORVIRIOConfiguration";
            this.tabTORVIRIOConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click_1);
            // 
            // tabExit
            // 
            resources.ApplyResources(this.tabExit, "tabExit");
            this.tabExit.Name = "tabExit";
            this.tabExit.Click += new System.EventHandler(this.tabExit_Click);
            // 
            // tabHelp
            // 
            this.tabHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabInfo,
            this.tabDiagnostinfo,
            this.tabReinstallDriver});
            resources.ApplyResources(this.tabHelp, "tabHelp");
            this.tabHelp.Name = "tabHelp";
            // 
            // tabInfo
            // 
            resources.ApplyResources(this.tabInfo, "tabInfo");
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Click += new System.EventHandler(this.tabInfo_Click);
            // 
            // tabDiagnostinfo
            // 
            this.tabDiagnostinfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabSendDiagnosticInfo,
            this.tabOpenFolder});
            resources.ApplyResources(this.tabDiagnostinfo, "tabDiagnostinfo");
            this.tabDiagnostinfo.Name = "tabDiagnostinfo";
            this.tabDiagnostinfo.Click += new System.EventHandler(this.sendLogFileToolStripMenuItem_Click);
            // 
            // tabSendDiagnosticInfo
            // 
            resources.ApplyResources(this.tabSendDiagnosticInfo, "tabSendDiagnosticInfo");
            this.tabSendDiagnosticInfo.Name = "tabSendDiagnosticInfo";
            this.tabSendDiagnosticInfo.Click += new System.EventHandler(this.sendDiagnosticInformationToolStripMenuItem_Click);
            // 
            // tabOpenFolder
            // 
            resources.ApplyResources(this.tabOpenFolder, "tabOpenFolder");
            this.tabOpenFolder.Name = "tabOpenFolder";
            this.tabOpenFolder.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // tabReinstallDriver
            // 
            this.tabReinstallDriver.Image = global::LandeVia.Properties.Resources.configure_symbol;
            this.tabReinstallDriver.Name = "tabReinstallDriver";
            resources.ApplyResources(this.tabReinstallDriver, "tabReinstallDriver");
            this.tabReinstallDriver.Click += new System.EventHandler(this.tabReinstallDriver_Click);
            // 
            // reinstallDriverToolStripMenuItem
            // 
            this.reinstallDriverToolStripMenuItem.Name = "reinstallDriverToolStripMenuItem";
            resources.ApplyResources(this.reinstallDriverToolStripMenuItem, "reinstallDriverToolStripMenuItem");
            // 
            // timerImages
            // 
            this.timerImages.Enabled = true;
            this.timerImages.Interval = 10000;
            this.timerImages.Tick += new System.EventHandler(this.timerImages_Tick);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            resources.ApplyResources(this.ToolStripMenuItem, "ToolStripMenuItem");
            // 
            // contextMenuStripRightButton
            // 
            resources.ApplyResources(this.contextMenuStripRightButton, "contextMenuStripRightButton");
            this.contextMenuStripRightButton.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripRightButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectDevice,
            this.toolStripMenuItemUpdateFile});
            this.contextMenuStripRightButton.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItemSelectDevice
            // 
            resources.ApplyResources(this.toolStripMenuItemSelectDevice, "toolStripMenuItemSelectDevice");
            this.toolStripMenuItemSelectDevice.Name = "toolStripMenuItemSelectDevice";
            this.toolStripMenuItemSelectDevice.Click += new System.EventHandler(this.toolStripMenuItemSelectDevice_Click);
            // 
            // toolStripMenuItemUpdateFile
            // 
            resources.ApplyResources(this.toolStripMenuItemUpdateFile, "toolStripMenuItemUpdateFile");
            this.toolStripMenuItemUpdateFile.Name = "toolStripMenuItemUpdateFile";
            this.toolStripMenuItemUpdateFile.Click += new System.EventHandler(this.toolStripMenuItemUpdateFile_Click);
            // 
            // timerUpdateUI
            // 
            this.timerUpdateUI.Enabled = true;
            this.timerUpdateUI.Interval = 200;
            this.timerUpdateUI.Tick += new System.EventHandler(this.timerUpdateUI_Tick);
            // 
            // timerDebug
            // 
            this.timerDebug.Tick += new System.EventHandler(this.timerDebug_Tick);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnExit);
            this.flowLayoutPanel1.Controls.Add(this.btnUpdate);
            this.flowLayoutPanel1.Controls.Add(this.btnConfiguration);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnConfiguration
            // 
            resources.ApplyResources(this.btnConfiguration, "btnConfiguration");
            this.btnConfiguration.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.UseVisualStyleBackColor = true;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click_1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBarUpdate);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // progressBarUpdate
            // 
            resources.ApplyResources(this.progressBarUpdate, "progressBarUpdate");
            this.progressBarUpdate.BackColor = System.Drawing.Color.Black;
            this.progressBarUpdate.Name = "progressBarUpdate";
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpMain.Controls.Add(this.tlpUpper, 0, 0);
            this.tlpMain.Controls.Add(this.panel1, 0, 1);
            this.tlpMain.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // tlpUpper
            // 
            resources.ApplyResources(this.tlpUpper, "tlpUpper");
            this.tlpUpper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpUpper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpUpper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpUpper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUpper.Controls.Add(this.pictureBoxTORVIRIO, 1, 1);
            this.tlpUpper.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tlpUpper.Controls.Add(this.pictureBox1, 1, 0);
            this.tlpUpper.Name = "tlpUpper";
            // 
            // pictureBoxTORVIRIO
            // 
            resources.ApplyResources(this.pictureBoxTORVIRIO, "pictureBoxTORVIRIO");
            this.pictureBoxTORVIRIO.Name = "pictureBoxTORVIRIO";
            this.pictureBoxTORVIRIO.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.pbToggleAudio, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblFileInfo, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.txtFileInfo, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblDevice, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtDevice, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtDeviceInfo, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.pbHeadset, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblDeviceInfo, 2, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // pbToggleAudio
            // 
            this.pbToggleAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pbToggleAudio, "pbToggleAudio");
            this.pbToggleAudio.Name = "pbToggleAudio";
            this.pbToggleAudio.TabStop = false;
            this.pbToggleAudio.Click += new System.EventHandler(this.pbToggleAudio_Click);
            // 
            // lblFileInfo
            // 
            resources.ApplyResources(this.lblFileInfo, "lblFileInfo");
            this.lblFileInfo.Name = "lblFileInfo";
            // 
            // txtFileInfo
            // 
            resources.ApplyResources(this.txtFileInfo, "txtFileInfo");
            this.txtFileInfo.Name = "txtFileInfo";
            // 
            // lblDevice
            // 
            resources.ApplyResources(this.lblDevice, "lblDevice");
            this.lblDevice.Name = "lblDevice";
            // 
            // txtDevice
            // 
            resources.ApplyResources(this.txtDevice, "txtDevice");
            this.txtDevice.Name = "txtDevice";
            // 
            // txtDeviceInfo
            // 
            resources.ApplyResources(this.txtDeviceInfo, "txtDeviceInfo");
            this.txtDeviceInfo.Name = "txtDeviceInfo";
            // 
            // pbHeadset
            // 
            resources.ApplyResources(this.pbHeadset, "pbHeadset");
            this.pbHeadset.Name = "pbHeadset";
            this.pbHeadset.TabStop = false;
            // 
            // lblDeviceInfo
            // 
            resources.ApplyResources(this.lblDeviceInfo, "lblDeviceInfo");
            this.lblDeviceInfo.Name = "lblDeviceInfo";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::LandeVia.Properties.Resources.Logo_landevia_smartly_connected_farbig_RGB_250x42px;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // csrEventWorker
            // 
            this.csrEventWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.csrEventWorker_DoWork);
            // 
            // torvirioForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ContextMenuStrip = this.contextMenuStripRightButton;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pictureBox2);
            this.MaximizeBox = false;
            this.Name = "torvirioForm";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.torvirioForm_FormClosed);
            this.Load += new System.EventHandler(this.torvirioForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripRightButton.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpUpper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTORVIRIO)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbToggleAudio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeadset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Timer timerPogressBar;
        private System.ComponentModel.BackgroundWorker m_AsyncWorker;
        private System.Windows.Forms.ToolStripMenuItem tabMLanguage;
        private System.Windows.Forms.ToolStripMenuItem deutchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem españolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem françaisToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tabMenu;
        private System.Windows.Forms.ToolStripMenuItem tabTORVIRIODevice;
        private System.Windows.Forms.ToolStripMenuItem tabUpdateFile;
        private System.Windows.Forms.ToolStripMenuItem tabTORVIRIOConfiguration;
        private System.Windows.Forms.ToolStripMenuItem tabExit;
        private System.Windows.Forms.ToolStripMenuItem tabHelp;
        private System.Windows.Forms.ToolStripMenuItem tabInfo;
        private System.Windows.Forms.Timer timerImages;
        private System.Windows.Forms.ToolStripMenuItem portugueseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRightButton;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectDevice;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdateFile;
        private System.Windows.Forms.Timer timerUpdateUI;
        private System.Windows.Forms.ToolStripMenuItem tabDiagnostinfo;
        private System.Windows.Forms.ToolStripMenuItem tabSendDiagnosticInfo;
        private System.Windows.Forms.ToolStripMenuItem tabOpenFolder;
        private System.Windows.Forms.Timer timerDebug;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnConfiguration;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBarUpdate;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpUpper;
        private System.Windows.Forms.PictureBox pictureBoxTORVIRIO;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblFileInfo;
        private System.Windows.Forms.Label txtFileInfo;
        private System.Windows.Forms.Label lblDeviceInfo;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label txtDevice;
        private System.Windows.Forms.Label txtDeviceInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pbHeadset;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.PictureBox pbToggleAudio;
        private System.Windows.Forms.ToolStripMenuItem reinstallDriverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tabReinstallDriver;
        private System.ComponentModel.BackgroundWorker csrEventWorker;
    }
}
