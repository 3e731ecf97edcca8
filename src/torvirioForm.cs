/*
 * Drives a firmware update of one USB device through CTORVIRIO: the user picks the device, chooses
 * a .dfu file, and m_AsyncWorker polls progress while the update runs. The torvirio field is the
 * shared state. Device selection and WMI arrival events replace it, and removal events and the end
 * of an update dispose it. timerUpdateUI reads it every 200 ms and sets which widgets are enabled.
 * Load must run first: it sets the culture, fills the image lists, checks the DLL and driver file,
 * then starts the WMI watchers. Selecting the device comes before choosing a file, and btnUpdate
 * then starts the worker.
 */
using LandeVia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Globalization;

namespace LandeVia
{
    public partial class torvirioForm : Form
    {
        /// <summary>
        /// Current device object, or null when none is selected, after removal, or after an update
        /// ends. Every path that assigns a new instance disposes the previous one first.
        /// </summary>
        private CTORVIRIO torvirio;

        /// <summary>
        /// Only btnConfiguration_Click_1 assigns this field, so only that dialog can be closed by
        /// the WMI handlers.
        /// </summary>
        private ConfigurationForm cF;
        /// <summary>
        /// Full path of the chosen .dfu file, set by UpdateFile and passed to torvirio.Start. It
        /// stays empty until a file has been chosen.
        /// </summary>
        private string strPath = string.Empty;
        /// <summary>
        /// Culture from the last Set_Language call. It is passed to getResource and to every
        /// localized message box, and it is null until configure_language_settings runs in Load.
        /// </summary>
        private CultureInfo ci;
        
        /// <summary>
        /// Values of the PSKEY_BOOTMODE key. Only NORMAL is compared or written in this form.
        /// </summary>
        private enum BootMode { UPDATE = 0, NORMAL = 1, EOL = 2, EOL_INT = 3 }
        /// <summary>
        /// Reads and writes the language INI value and shows localized message boxes.
        /// </summary>
        private LanguageSetting language;

        /// <summary>
        /// Set when the driver file is missing, when the DLL is missing, or when an arrival event
        /// reports a nonzero error code. A clean arrival or closing the driver installer clears it.
        /// While it is true, timerUpdateUI keeps device selection disabled.
        /// </summary>
        private bool isDriverError = false;
        /// <summary>
        /// Set only in Load, and nothing here clears it. While it is true, timerUpdateUI always
        /// takes its no-device branch.
        /// </summary>
        private bool isDllMissing = false;
        /// <summary>
        /// Culture name handed to ConfigurationForm so the dialog uses the same language.
        /// </summary>
        private string LanguageUserSelected = "en-US";

        /// <summary>
        /// Written by m_AsyncWorker's DoWork on a worker thread and read on the UI thread. Values 0
        /// to 100 are progress and a negative value is failure.
        /// </summary>
        int progressResult = 0;
        /// <summary>
        /// Filled by GetContentPskey in btnUpdate_Click.
        /// </summary>
        private UInt16 bootMode;

        /// <summary>
        /// Filled once by AddImages; timerSlider picks one of these at random every 10 seconds.
        /// </summary>
        private List<Bitmap> slideshowImages = new List<Bitmap>();
        /// <summary>
        /// Index 0 is the mono picture and index 1 the stereo picture. pbToggleAudio_Click compares
        /// the shown image with these exact Bitmap instances by reference, so the order and the
        /// instances must stay as AddImages sets them.
        /// </summary>
        private List<Bitmap> toggleAudiobtn = new List<Bitmap>();

        private bool isUpdateRunning = false;


        public torvirioForm()
        {
            // Creates the controls and wires the designer events. language is created after it and
            // must exist before Load calls configure_language_settings.
            InitializeComponent();
            language = new LanguageSetting();
        }

        /// <summary>
        /// Rebuilds the visible captions for culture ci from the "LandeVia.Resources.langRes"
        /// resources in the assembly named "TORVIRIO". Only caption labels, buttons and menu items
        /// change. The lbl value labels and the five language items keep their text.
        /// </summary>
        private void getResource( CultureInfo ci)
        {
            Assembly thisExe;
            // Strings are read from the assembly named "TORVIRIO". A key missing for ci falls back
            // to the neutral resources.
            thisExe = System.Reflection.Assembly.Load("TORVIRIO");

            // A new ResourceManager is made on every call, so each language switch loads the
            // assembly and resources again.
            System.Resources.ResourceManager resources = new ResourceManager("LandeVia.Resources.langRes", thisExe);
            
            txtDevice.Text = resources.GetString("lblLangDevice", ci);
            txtDeviceInfo.Text = resources.GetString("lblLangDeviceInfo", ci);
            txtFileInfo.Text = resources.GetString("lblLangFileInfo", ci);
            btnConfiguration.Text = resources.GetString("btnLangConfiguration", ci);
            btnExit.Text = resources.GetString("btnLangExit", ci);
            btnUpdate.Text = resources.GetString("btnLangUpdate", ci);
            tabHelp.Text = resources.GetString("tabLangHelp", ci);
            tabInfo.Text = resources.GetString("tabLangInfo", ci);
            tabMenu.Text = resources.GetString("tabLangMenu", ci);
            
            // The same key feeds the main menu item and its context-menu twin, so both always read
            // the same.
            tabTORVIRIODevice.Text = resources.GetString("tabLangSelectDevice", ci);
            toolStripMenuItemSelectDevice.Text = resources.GetString("tabLangSelectDevice", ci);
            tabTORVIRIOConfiguration.Text = resources.GetString("tabLangConfiguration", ci);
            tabUpdateFile.Text = resources.GetString("tabLangUpdateFile", ci);
            // Same pairing as for device selection: the menu and context-menu update entries share
            // one key.
            toolStripMenuItemUpdateFile.Text = resources.GetString("tabLangUpdateFile", ci);
            tabExit.Text = resources.GetString("tabLangExit", ci);

            tabMLanguage.Text = resources.GetString("tabMLanguage", ci);

            tabDiagnostinfo.Text = resources.GetString("tabLangDiagnostic", ci);
            tabSendDiagnosticInfo.Text = resources.GetString("tabLangDiagInfoSend", ci);
            tabOpenFolder.Text = resources.GetString("tabLangDiagInfoOpen", ci);
        }

        /// <summary>
        /// Shows InfoForm modally; the main form accepts no input until it closes.
        /// </summary>
        private void tabInfo_Click(object sender, EventArgs e)
        {
            InfoForm iF = new InfoForm();
            iF.ShowDialog();
        }
        

        /// <summary>
        /// Picks the startup language from the stored LCID. Set_Language unchecks every language
        /// item, so each case sets its own check afterwards. For example, a stored 3082 falls to
        /// the Spanish case and gives es-ES with Español checked.
        /// </summary>
        private void configure_language_settings()
        {
            string programLanguage = "English";

            // language.Path names the INI file; when it is absent the system UI culture is used
            // instead.
            if (File.Exists(language.Path))
            {
                // Wert von der INI-Datei lesen, wenn vorhanden
                switch (language.IniReadInt("Section", "Language", LanguageSetting.ENGLISH))
                {
                    // Wert 1031 - "de" German
                    case LanguageSetting.GERMAN:

                        // Set_Language must run before setting Checked, because it clears all five
                        // checks.
                        Set_Language("de-DE");

                        deutchToolStripMenuItem.Checked = true; //Haken wird gesetzt
                        programLanguage = "German";
                        break;

                    // Wert 1033 - "us" English-US
                    case LanguageSetting.ENGLISH:

                        Set_Language("en-US");
                        englishToolStripMenuItem.Checked = true;

                        programLanguage = "English";
                        break;

                    // Wert 1036 - "fr" French
                    case LanguageSetting.FRENCH:

                        Set_Language("fr-FR");
                        françaisToolStripMenuItem.Checked = true;

                        programLanguage = "French";
                        break;

                    // Wert 2070 - "pt-PT" Portuguese
                    case LanguageSetting.PORTUGUESE:

                        Set_Language("pt-PT");
                        portugueseToolStripMenuItem.Checked = true;

                        programLanguage = "Portuguese";
                        break;

                    // Wert 1034 & 3082 - "es" Spanish
                    case LanguageSetting.SPANISH: // Traditional-Sorting
                    case LanguageSetting.SPANISHInternational: // Modern-Sorting
                        Set_Language("es-ES");
                        españolToolStripMenuItem.Checked = true;

                        programLanguage = "Spanish";

                        break;

                    // Any stored value that matches no case falls back to English.
                    default:

                        Set_Language("en-US");
                        englishToolStripMenuItem.Checked = true;

                        programLanguage = "English";
                        break;
                }
            }
            else
            {
                // No language item is checked on this path, and the logged language stays
                // "English" whatever the culture is.
                Set_Language(Thread.CurrentThread.CurrentUICulture.Name);
            }
            // Records the language name, which LogHelper reports in its log output.
            LogHelper.updateProgramLanguage = programLanguage;
        }


        /// <summary>
        /// Order matters: the value labels are cleared, then the culture is set so message boxes
        /// below can be localized. The images are loaded before the slideshow's first tick, and
        /// only then are the file checks and WMI watching started.
        /// </summary>
        private void torvirioForm_Load(object sender, EventArgs e)
        {
            lblDevice.Text = string.Empty;
            lblDeviceInfo.Text = string.Empty;
            lblFileInfo.Text = string.Empty;

            configure_language_settings();

            AddImages();

            // Without the DLL the form marks both the driver error and the missing DLL. The second
            // flag permanently keeps timerUpdateUI in its no-device branch.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"//velralio_BcDfu.dll"))
            {
                isDriverError = true;
                isDllMissing = true;

                language.ShowMessageBox(ci, "msgNoDLLFound", MessageBoxIcon.Error);
                LogHelper.Error("velralio_BcDfu.dll not found");
            }

            // A missing driver file shows the static update-mode picture and stops the slideshow.
            // Selecting the device stays blocked until the driver installer runs or a clean
            // arrival event clears isDriverError.
            if (!LogHelper.FileExists(Path.Combine(LogHelper.driverDirPath, "csrbc.sys")))
            {
                Console.WriteLine("csrbc.sys not found");
                LogHelper.Error("file csrbc.sys not found");
                isDriverError = true;
                pictureBoxTORVIRIO.Image = Resources.TorvirioUpdateMode;
                timerImages.Stop();

                // Stores the fixed code "39" in the same field the WMI handlers fill with the
                // reported ConfigManagerErrorCode.
                LogHelper.errorEvent = "39";
            }

            // start event watcher thread
            if (!csrEventWorker.IsBusy )
                csrEventWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Closing runs torvirioForm_FormClosed, which does nothing, and then Dispose.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tabExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Replaces any device object with a fresh one and runs findTorvirio synchronously on the
        /// UI thread. It then branches on how many devices were found. The wait cursor set here is
        /// put back by the next timerUpdateUI tick.
        /// </summary>
        private void tabTORVIRIODevice_Click(object sender, EventArgs e)
        {
            if (torvirio != null)
            {
                torvirio.Dispose();
                torvirio = null;
            }
            torvirio = new CTORVIRIO();
            

            if (!torvirio.isPsKeyReadDone)
            {
                Cursor = Cursors.WaitCursor;
                Console.WriteLine(Cursors.WaitCursor.ToString());
            }

            // Blocks the UI thread until detection is done. findTorvirio catches its own
            // exceptions, so Wait does not throw for them.
            Task.Factory.StartNew(findTorvirio).Wait();

            
            // With no device, torvirio becomes null, so the next timerUpdateUI tick takes its
            // reset branch and clears the device labels.
            if (torvirio.NumAvailable == 0)
            {
                // upps -no devices connected.
                torvirio.Dispose();
                torvirio = null;
                language.ShowMessageBox(ci, "msgNoCeecoahFound", MessageBoxIcon.Error);
                LogHelper.Error("tabTORVIRIODevice_Click() - TORVIRIO not found");
                
                pictureBoxTORVIRIO.Image = Resources.TorvirioUpdateMode;
                timerImages.Stop();
            }
            else if (torvirio.NumAvailable > 1)
            {
                torvirio.Dispose();
                torvirio = null;
                language.ShowMessageBox(ci, "errorTooManyDevices", MessageBoxIcon.Error);
                LogHelper.Error("tabTORVIRIODevice_Click() - Found more than one TORVIRIO device. Please connect only one.");
            }
            else
            {
                // With exactly one device, the slideshow restarts if a driver error or an earlier
                // failed search stopped it.
                if (!timerImages.Enabled)
                {
                    pictureBoxTORVIRIO.Image = Resources.torvirio_DuoKit_silver_mit_Chill;
                    timerImages.Start();                    
                }
            }
        }

        /// <summary>
        /// BeginInvoke only posts the change to the UI thread, so Checked is updated after this
        /// method returns.
        /// </summary>
        void CheckMenuItem(ToolStripMenuItem item, bool isChecked)
        {
            this.BeginInvoke((MethodInvoker)delegate {item.Checked = isChecked; });
        }

        /**
         * Sets the current language and sets the corresponding culture information 
         * for updating the output strings.
         */

        private void Set_Language(String language)
        {
                // The CultureInfo constructor throws for an unknown name. The fixed names used by
                // the menu are valid, but the system-culture path passes whatever name the thread
                // has.
                LanguageUserSelected = language;
            // Ziel-Kultur festlegen
            ci = new CultureInfo(language);

            // Texte in Zielsprache übernehmen
            // GUI Texte umstellen
            getResource(ci);

            // All five items are unchecked here, so a caller that does not check one afterwards
            // leaves none checked.
            deutchToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = false;
            españolToolStripMenuItem.Checked = false;
            françaisToolStripMenuItem.Checked = false;
            portugueseToolStripMenuItem.Checked = false;
            
        }

        /// <summary>
        /// Each language handler follows the same order: apply the culture, check its item, persist
        /// the LCID, and update the logged name.
        /// </summary>
        private void deutchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_Language("de-DE");
            deutchToolStripMenuItem.Checked = true;

            //Write the current configuration to the ini-File
            language.IniWriteInt("Section", "Language", LanguageSetting.GERMAN);
            // Update logfile information
            LogHelper.updateProgramLanguage = "German";
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_Language("en-US");
            englishToolStripMenuItem.Checked = true;
            //Write the current configuration to the ini-File
            language.IniWriteInt("Section", "Language", LanguageSetting.ENGLISH);
            // Update logfile information
            LogHelper.updateProgramLanguage = "English";
        }

        /// <summary>
        /// Stores SPANISHInternational, which configure_language_settings reads back through the
        /// shared Spanish case.
        /// </summary>
        private void españolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_Language("es-ES");
            españolToolStripMenuItem.Checked = true;
            //Write the current configuration to the ini-File
            language.IniWriteInt("Section", "Language", LanguageSetting.SPANISHInternational);
            // Update logfile information
            LogHelper.updateProgramLanguage = "Spanish";
        }

        private void françaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_Language("fr-FR");
            françaisToolStripMenuItem.Checked = true;
            //Write the current configuration to the ini-File
            language.IniWriteInt("Section", "Language", LanguageSetting.FRENCH);
            // Update logfile information
            LogHelper.updateProgramLanguage = "French";
        }

        private void portugueseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_Language("pt-PT");
            portugueseToolStripMenuItem.Checked = true;
            //Write the current configuration to the ini-File
            language.IniWriteInt("Section", "Language", LanguageSetting.PORTUGUESE);
            // Update logfile information
            LogHelper.updateProgramLanguage = "Portuguese";
        }

        /// <summary>
        /// Lets the user choose a .dfu file for the single connected device and shows a short
        /// version string taken from its name. For example, "fw_v12.34.dfu" matches with group 1
        /// "12" and group 2 "34", shown as "v12.34". "fw_1234.dfu" also gives "v12.34", because the
        /// dot and the v are optional. A name with no match is shown whole.
        /// </summary>
        private void UpdateFile()
        {
            string regex_for_version_number = @"_[vV]?([0-9]?[0-9])[\.]?([0-9][0-9].*)\.dfu$";

            // Only exactly one device allows a file choice; zero or several devices take the reset
            // branch below.
            if (torvirio.NumAvailable == 1)
            {

                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Filter = "DFU|*.dfu";
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {

                        //Get the path of specified file
                        strPath = openFileDialog.FileName;
                        // SafeFileName holds the name without its folder. Once it is non-empty,
                        // timerUpdateUI keeps the Update button enabled.
                        torvirio.FileVersion = openFileDialog.SafeFileName;

                        // remove extension from string
                        // and split in software version and file version

                        Match versionMatch = Regex.Match(torvirio.FileVersion, regex_for_version_number, RegexOptions.IgnoreCase);

                        if (versionMatch.Success)
                        {
                            lblFileInfo.Text = "v" + versionMatch.Groups[1].Value + "." +
                                                 versionMatch.Groups[2].Value;

                        }
                        else
                        {
                            lblFileInfo.Text = torvirio.FileVersion;
                        }

                        lblFileInfo.Visible = true;
                        btnUpdate.Enabled = true;


                        // The shown version text, not the file path, goes to the log.
                        LogHelper.WriteInFile("FIMWARE_SELECTED_VERSION: " + lblFileInfo.Text);

                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("UpdateFile() - " + ex);

                    }
                }
            }
            else
            {
                
                language.ShowMessageBox(ci, "msgNoCeecoahFound", MessageBoxIcon.Error);
                LogHelper.Error("UpdateFile() - TORVIRIO not found");

                // Returns the widgets to the no-device state, leaving only device selection and
                // exit available.
                btnUpdate.Enabled = false;
                tabUpdateFile.Enabled = false;
                toolStripMenuItemUpdateFile.Enabled = false;
                btnConfiguration.Visible = false;

                tabTORVIRIODevice.Enabled = true;
                toolStripMenuItemSelectDevice.Enabled = true;
                tabExit.Enabled = true;
                btnExit.Enabled = true;
            }
        }

        private void tabUpdateFile_Click(object sender, EventArgs e)
        {
            UpdateFile();
        }

        /// <summary>
        /// Prepares the device and starts the update. Hiding the audio toggle and stopping
        /// timerUpdateUI keeps the timer from re-enabling widgets mid-update. The boot mode is
        /// forced to NORMAL if it is not already, and after a one-second pause on the UI thread,
        /// Start gets the window handle and the file path.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            LogHelper.WriteInFile("---------------------- Device Info End ----------\r\n");

            if (torvirio.NumAvailable == 1)
            {
                pbToggleAudio.Visible = false;
                timerUpdateUI.Enabled = false;
                tabDiagnostinfo.Enabled = false;
                tabReinstallDriver.Enabled = false;
                

                // If the key cannot be read, the mode is treated as NORMAL, so nothing is written.
                if (!torvirio.GetContentPskey((int)CTORVIRIO.PSKeys.PSKEY_BOOTMODE, out bootMode))
                {
                    bootMode = (ushort)BootMode.NORMAL;
                }
                
                // Writes NORMAL only when the stored mode differs, for example when it holds
                // UPDATE (0) or EOL (2).
                if(bootMode != (ushort)BootMode.NORMAL )
                {
                    torvirio.SetConfigurationMode((ushort)BootMode.NORMAL, (int)CTORVIRIO.PSKeys.PSKEY_BOOTMODE);
                }

                // let it configure - wait a moment.
                Thread.Sleep(1000);
                // start update
                
                if (torvirio.Start(this.Handle, strPath))
                {
                    // Set before the worker starts, so the WMI handlers leave torvirio alone for
                    // the whole run.
                    isUpdateRunning = true;
                    LogHelper.WriteInFile("---------------------- TORVIRIO UPDATING --------");

                    // Starts the loop in DoWork from 0 even if an earlier run left another value.
                    if (progressResult != 0)
                        progressResult = 0;

                    // Every control that could start another action or close the form is locked
                    // until RunWorkerCompleted restores it.
                    btnUpdate.Enabled = false;
                    btnExit.Enabled = false;
                    btnConfiguration.Enabled = false;
                    tabUpdateFile.Enabled = false;
                    toolStripMenuItemUpdateFile.Enabled = false;
                    toolStripMenuItemSelectDevice.Enabled = false;
                    tabTORVIRIODevice.Enabled = false;
                    tabExit.Enabled = false;


                    // A worker that is still busy is only asked to cancel, and no new run starts.
                    if (!m_AsyncWorker.IsBusy)
                    {
                        m_AsyncWorker.RunWorkerAsync();

                    }
                    else
                    {
                        m_AsyncWorker.CancelAsync();
                    }
                }
                else
                {
                    // When Start fails, the device is cold-reset and the form returns to the
                    // no-device state.
                    torvirio.ColdReset();
                  
                    language.ShowMessageBox(ci, "msgTorvirioNoStarted", MessageBoxIcon.Asterisk); 
                    LogHelper.Error("btnUpdate_Click() - TORVIRIO not started");

                    btnUpdate.Enabled = false;
                    tabUpdateFile.Enabled = false;
                    toolStripMenuItemUpdateFile.Enabled = false;
                    btnConfiguration.Visible = false;

                    tabTORVIRIODevice.Enabled = true;
                    toolStripMenuItemSelectDevice.Enabled = true;
                    tabExit.Enabled = true;
                    btnExit.Enabled = true;

                }
            }
            else
            {
                language.ShowMessageBox(ci, "msgNoCeecoahFound", MessageBoxIcon.Error);

                LogHelper.Error("btnUpdate_Click() - TORVIRIO not found");
                btnUpdate.Enabled = false;
                tabUpdateFile.Enabled = false;
                toolStripMenuItemUpdateFile.Enabled = false;
                btnConfiguration.Visible = false;

                tabTORVIRIODevice.Enabled = true;
                toolStripMenuItemSelectDevice.Enabled = true;
                tabExit.Enabled = true;
                btnExit.Enabled = true;
            }
        }

        private void timerPogressBar_Tick(object sender, EventArgs e)
        {
            // Moves the bar forward by one unit for each tick of this timer.
            progressBarUpdate.Increment(1);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, since the worker was created there. DoWork reports only
            // values from 0 to 100, which fits the bar's default range.
            progressBarUpdate.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on a worker thread and polls torvirio.OnProgressResult until it returns 100 or a
        /// negative value. For example, results of 40 and then 100 report 0 (the starting value),
        /// then 40, and then 100 once after the loop. A result of -1 ends the loop and sets Cancel,
        /// which RunWorkerCompleted sees as Cancelled.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            while (progressResult >= 0 && progressResult < 100)
            {
                m_AsyncWorker.ReportProgress(progressResult);
                progressResult = torvirio.OnProgressResult();
                Console.WriteLine("progresResult: " + progressResult);
            }

            if (progressResult < 0)
            {
                Console.WriteLine(" - ERROR - progressbar result == 0");
                LogHelper.Error("backgroundWorker1_DoWork() - progressbar result == 0");
                // Setting Cancel makes e.Cancelled true in RunWorkerCompleted, which then shows
                // the failure message.
                e.Cancel = true;
                progressResult = 0;
            }

            if (progressResult == 100)
            {
                m_AsyncWorker.ReportProgress(progressResult);
            }
            // Resets the value for the next run and for the check in DeviceRemovedEvent.
            progressResult = 0;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. It pauses two seconds, reports success or
        /// failure, disposes the device object and restores the idle widgets. Because torvirio is
        /// null afterwards, the device has to be selected again or arrive through WMI before
        /// another update.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Thread.Sleep(2000);
            // Error holds an exception thrown in DoWork, and Cancelled reflects e.Cancel. Success
            // needs both to be unset.
            if (e.Error == null && e.Cancelled == false )
            {
                // A PSKEY_CC2_HW value of 2 selects the second success message; any other value
                // selects the first.
                if (torvirio.PSKEY_CC2_HW == 2)
                {
                    language.ShowMessageBox(ci, "msgCc2Update", MessageBoxIcon.Asterisk); 
                    LogHelper.WriteInFile("---------------------- TORVIRIO 2 UPDATED -------");
                }
                else
                {
                    language.ShowMessageBox(ci, "msgUpdated", MessageBoxIcon.Asterisk); 
                    LogHelper.WriteInFile("---------------------- TORVIRIO 1 UPDATED -------");
                }
            }
            else
            {
                language.ShowMessageBox(ci, "msgUpdateFailed", MessageBoxIcon.Asterisk); LogHelper.WriteInFile("-- TORVIRIO UPDATING FAILED " + e.Error + "--");
            }
            LogHelper.WriteInFile("################################################################");
            LogHelper.WriteInFile("#               TORVIRIO End Point                             #");
            LogHelper.WriteInFile("################################################################\r\n");
            // dispose torvirio object.
            if (torvirio != null)
            {
                torvirio.Dispose();
                torvirio = null;
            }
          
            // Cleared after disposal, so WMI handlers that run from now on see a null torvirio and
            // may create a new one.
            isUpdateRunning = false;

            progressBarUpdate.Value = 0;

            btnUpdate.Enabled = false;
            tabUpdateFile.Enabled = false;
            toolStripMenuItemUpdateFile.Enabled = false;

            tabTORVIRIODevice.Enabled = true;
            toolStripMenuItemSelectDevice.Enabled = true;
            tabExit.Enabled = true;
            btnExit.Enabled = true;
            btnConfiguration.Visible = false;
            tabDiagnostinfo.Enabled = true;
            tabReinstallDriver.Enabled = true;
            

            Thread.Sleep(1000);
            // Re-enabled last, so the timer sees the null torvirio together with the restored
            // widgets.
            timerUpdateUI.Enabled = true;
        }

        /// <summary>
        /// Fills torvirio by waiting for FindDevice and then, for one device, ReadPsKeys. For
        /// firmware above version 136 it also reads the audio path. Callers usually run it on a
        /// thread-pool task, so control pictures are set through BeginInvoke. Any exception is
        /// caught and logged here, so the waiting caller's Wait does not throw for it.
        /// </summary>
        private void findTorvirio()
        {
            try 
            {
                

                // look if an device is connected and get all informations we need for future use
                Task.Factory.StartNew(torvirio.FindDevice).Wait();

                
                // Several connected devices skip reading the keys; the callers then drop the
                // object.
                if (torvirio.NumAvailable == 1)
                {
                    
                    
                    // read pskeys if needed
                    
                    Task.Factory.StartNew(torvirio.ReadPsKeys).Wait();
              
                    
                    // set stereo/mono if version is sufficient
                    if (torvirio.Version > 136)
                    {
                        // A failed read of PSKEY_DAC_CONN leaves AudioPath at 0, which shows mono.
                        ushort audioPath;

                        if (!torvirio.GetContentPskey((int)CTORVIRIO.PSKeys.PSKEY_DAC_CONN, out audioPath))
                        {
                            torvirio.AudioPath = 0;
                        }
                        else
                        {
                            torvirio.AudioPath = audioPath;
                        }

                        // Only the low two bits decide the picture. 2 shows stereo; 0, 1 and 3
                        // show mono. So 6 (binary 110, low bits 10) also shows stereo. This runs
                        // on a worker task, so the pictures are set on the UI thread.
                        int path = torvirio.AudioPath & 3;
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            switch (path)
                            {
                                case 2:
                                    pbToggleAudio.Image = toggleAudiobtn[1];
                                    pbHeadset.Image = Resources.Jabra_Chill_Headset_in_Packaging;

                                    break;

                                default:

                                    pbToggleAudio.Image = toggleAudiobtn[0];
                                    pbHeadset.Image = Resources.jabra_wave;

                                    break;
                            }
                        });
                        // Lets timerUpdateUI show the audio controls and the Configuration button.
                        torvirio.IsAudioAvailable = true;

                    }
                }
                
            }
            catch (Exception e)
            {
                Console.WriteLine("torvirio.findTorvirio() error:" + e.Message);
                LogHelper.Error("torvirio.findTorvirio() error" + e.Message);
            }

        }

        private void btnConfiguration_Click_1(object sender, EventArgs e)
        {
             // Opens the configuration dialog only for exactly one device. Otherwise the form is
             // put back into the no-device state.
             if (torvirio != null && torvirio.NumAvailable == 1)
            {
                // only one torvirio device connected -- go on
                cF = new ConfigurationForm(torvirio, LanguageUserSelected);
                // Kept in the field so the WMI handlers can close this dialog when the device
                // arrives or leaves. Once disposed it is no longer Visible to them.
                cF.ShowDialog();
                // Disposing after ShowDialog closes makes the field's dialog report Visible false
                // to the WMI handlers.
                cF.Dispose();
            }
            else
            {
                // upps someting went wrong - unplug the device and plugin again
                language.ShowMessageBox(ci, "msgNoCeecoahFound", MessageBoxIcon.Error);

                LogHelper.Error("btnConfiguration_Click_1() - TORVIRIO not found");
                btnUpdate.Enabled = false;
                btnConfiguration.Visible = false;
                btnExit.Enabled = true;
                tabUpdateFile.Enabled = false;
                toolStripMenuItemUpdateFile.Enabled = false;
                tabTORVIRIODevice.Enabled = true;
                tabExit.Enabled = true;
            }
        }

        private void AddImages()
        {
            // Ten slideshow pictures, all equally likely in timerSlider.
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_swarosky);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_DuoKit_silver_mit_Chill);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_collage);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_gol_winner_new_logo);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_Single_red_mit_Chill);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_reddot_award);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_zeichnung);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_xtreme_1);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_partnerlogo_gbaward);
            slideshowImages.Add(LandeVia.Properties.Resources.torvirio_colourrange);
            // add audio btn to list
            toggleAudiobtn.Add(Resources.mono_switch);
            // Stereo must follow mono: index 1 is the stereo picture used wherever AudioPath
            // selects stereo.
            toggleAudiobtn.Add(Resources.stereo_switch);
        }

        private void timerImages_Tick(object sender, EventArgs e)
        {
            timerSlider();
        }

        private void toolStripMenuItemSelectDevice_Click(object sender, EventArgs e)
        {
            // The context-menu entry reuses the main-menu handler, so both follow the same
            // detection path.
            tabTORVIRIODevice_Click(sender,  e);
        }

        private void toolStripMenuItemUpdateFile_Click(object sender, EventArgs e)
        {
            UpdateFile();
        }

        /// <summary>
        /// Reads SerialNumber and FirmVersion, so torvirio must not be null.
        /// </summary>
        private void widgetEnableAll()
        {
            tabTORVIRIODevice.Enabled = true;
            tabExit.Enabled = true;
            tabUpdateFile.Enabled = true;
            tabReinstallDriver.Enabled = true;
            tabDiagnostinfo.Enabled = true;

            toolStripMenuItemSelectDevice.Enabled = true;
            toolStripMenuItemUpdateFile.Enabled = true;
            btnExit.Enabled = true; 
            // Configuration is controlled through Visible rather than Enabled, as elsewhere in
            // this form.
            btnConfiguration.Visible = true;
            btnUpdate.Enabled = true;

            lblDevice.Text = (torvirio.SerialNumber);
            lblDeviceInfo.Text = torvirio.FirmVersion;
        
        }

        /// <summary>
        /// Locks every action, including exit, and hides the audio pictures. The labels keep their
        /// text.
        /// </summary>
        private void widgetDisableAll()
        {
            tabTORVIRIODevice.Enabled = false;
            tabExit.Enabled = false;
            tabUpdateFile.Enabled = false;
            tabReinstallDriver.Enabled = false;
            tabDiagnostinfo.Enabled = false;

            toolStripMenuItemSelectDevice.Enabled = false;
            toolStripMenuItemUpdateFile.Enabled = false;
            btnExit.Enabled = false; 
            btnConfiguration.Visible = false;
            btnUpdate.Enabled = false;
            pbHeadset.Visible = pbToggleAudio.Visible = false;
        }

        /// <summary>
        /// The no-device state: selecting the device, exit, driver reinstall and diagnostics stay
        /// available, and all value labels are cleared.
        /// </summary>
        private void widgetsInitialState()
        {
            tabTORVIRIODevice.Enabled = true;
            tabExit.Enabled = true;
            tabUpdateFile.Enabled = false;
            tabReinstallDriver.Enabled = true;
            tabDiagnostinfo.Enabled = true;

            toolStripMenuItemSelectDevice.Enabled = true;
            toolStripMenuItemUpdateFile.Enabled = false;
            btnExit.Enabled = true; 
            btnConfiguration.Visible = false;
            btnUpdate.Enabled = false;
            pbHeadset.Visible = pbToggleAudio.Visible = false;

            lblDevice.Text = string.Empty;
            lblDeviceInfo.Text = string.Empty;
            lblFileInfo.Text = string.Empty;
        }

        private void timerUpdateUI_Tick(object sender, EventArgs e)
        {
            // Runs every 200 ms on the UI thread and derives every enabled state from torvirio. A
            // missing DLL or a null torvirio resets the form to the no-device state.
            if (!isDllMissing && torvirio != null )
            {
                if (torvirio.NumAvailable > 0)
                {
                    if (torvirio.NumAvailable > 1)
                    {
                        // The clearing is posted, so it runs after this tick returns rather than
                        // within it.
                        if(lblDevice.Text != string.Empty || lblDeviceInfo.Text != string.Empty)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                lblDevice.Text = lblDeviceInfo.Text = lblFileInfo.Text = string.Empty; 
                            });
                        }
                        
                        // more than one device - 
                      
                        btnConfiguration.Visible = false;
                        // With several devices, updating and configuration stay off until only one
                        // remains.
                        tabUpdateFile.Enabled = false;
                        toolStripMenuItemUpdateFile.Enabled = false;
                        tabReinstallDriver.Enabled = true;
                        tabDiagnostinfo.Enabled = true;

                        pbToggleAudio.Visible = pbHeadset.Visible = false;


                        Cursor = Cursors.Default;
                    }
                    else if (torvirio.NumAvailable == 1)
                    {
                        
                        if (!timerImages.Enabled)
                        {
                            pictureBoxTORVIRIO.Image = LandeVia.Properties.Resources.torvirio_DuoKit_silver_mit_Chill;
                            timerImages.Start();
                        }

                        // A chosen file keeps Update enabled. A labelled file with the keys
                        // already read does the same. Neither branch disables the button.
                        if(torvirio.FileVersion.Length != 0)
                        {
                            btnUpdate.Enabled = true;
                        }
                        else if( lblFileInfo.Text != "" && torvirio.isPsKeyReadDone)
                        {
                            btnUpdate.Enabled = true;
                        }

                        // Until the keys are read, the wait cursor stays on and device selection
                        // is locked, so a second search cannot start over the first.
                        if (torvirio.isPsKeyReadDone)
                        {
                            tabTORVIRIODevice.Enabled = true;
                            toolStripMenuItemSelectDevice.Enabled = true;
                            tabUpdateFile.Enabled = true;
                            toolStripMenuItemUpdateFile.Enabled = true;
                            tabDiagnostinfo.Enabled = true;
                            tabReinstallDriver.Enabled = true;

                            lblDevice.Text = (torvirio.SerialNumber);
                            lblDeviceInfo.Text = torvirio.FirmVersion;

                            Cursor = Cursors.Default;
                        }
                        else
                        {
                            Cursor = Cursors.WaitCursor;
                            tabTORVIRIODevice.Enabled = false;
                            toolStripMenuItemSelectDevice.Enabled = false;
                            tabReinstallDriver.Enabled = false;
                            tabDiagnostinfo.Enabled = false;

                        }

                        // 0 and 1 show the mono pictures; every other AudioPath value shows
                        // stereo.
                        if (torvirio.Version > 136 && torvirio.IsAudioAvailable)
                        {
                            btnConfiguration.Enabled = btnConfiguration.Visible = true;
                            pbToggleAudio.Visible = pbHeadset.Visible = true;
                            pbToggleAudio.Cursor = Cursors.Hand;

                            if (torvirio.AudioPath == 0 || torvirio.AudioPath == 1)
                            {
                                pbHeadset.Image = Resources.jabra_wave;
                                pbToggleAudio.Image = toggleAudiobtn[0];
                            }
                            else
                            {
                                pbHeadset.Image = Resources.Jabra_Chill_Headset_in_Packaging;
                                pbToggleAudio.Image = toggleAudiobtn[1];
                            }
                        }
                    }
                }
                else
                {
                    // no device found
                    tabExit.Enabled = true;
                    btnExit.Enabled = true;
                    btnConfiguration.Visible = false;
                    btnUpdate.Enabled = false;
                    pbHeadset.Visible = pbToggleAudio.Visible = false;
                    tabUpdateFile.Enabled = false;
                    toolStripMenuItemUpdateFile.Enabled = false;

                    if (!isDriverError)
                    {
                        tabTORVIRIODevice.Enabled = true;
                        toolStripMenuItemSelectDevice.Enabled = true;
                    }
                    else
                    {
                        tabTORVIRIODevice.Enabled = false;
                        toolStripMenuItemSelectDevice.Enabled = false;
                        
                    }
                    
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                // Reached with a missing DLL or a null torvirio. lblFileInfo is not cleared here,
                // unlike in widgetsInitialState.
                lblDevice.Text = string.Empty;
                lblDeviceInfo.Text = string.Empty;
                btnConfiguration.Visible = false;
                btnUpdate.Enabled = false;
                tabUpdateFile.Enabled = false;
                toolStripMenuItemUpdateFile.Enabled = false;
                tabReinstallDriver.Enabled = true;
                tabDiagnostinfo.Enabled = true;
                pbHeadset.Visible = pbToggleAudio.Visible = false;
                // A driver error blocks the search for the device here as well.
                tabTORVIRIODevice.Enabled = toolStripMenuItemSelectDevice.Enabled = !isDriverError;

                Cursor = Cursors.Default;
                
            }
        }
        
        private void timerSlider()
        {
            // A new Random per 10-second tick is seeded from the clock. Next excludes its upper
            // bound, so every slideshowImages entry can come up, repeats included.
            Random random = new Random();

            pictureBoxTORVIRIO.Image = slideshowImages[random.Next(0, slideshowImages.Count)];
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Both Ctrl and Alt must be held, and nothing else: the comparison is for equality, so
            // holding Shift as well stops it.
            if ( Control.ModifierKeys == ( Keys.Control | Keys.Alt ) )
            {
                if(torvirio != null && torvirio.NumAvailable == 1)
                {
                    // The dialog is held in a local variable, so the WMI handlers cannot close it,
                    // and it is not disposed here.
                    ConfigurationForm cF = new ConfigurationForm(torvirio, LanguageUserSelected);
                    cF.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The parent Diagnostics menu item does nothing on click; its two sub-items do the work.
        /// </summary>
        private void sendLogFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No cleanup runs on close. The designer components are released in Dispose.
        /// </summary>
        private void torvirioForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void sendDiagnosticInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the current device object, which is null when no device is selected.
            LogHelper.SendLogFileByEmail(torvirio);
        }
        
        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the current culture for localized messages and the current device object,
            // which may be null.
            LogHelper.OpenLogFileFolder(ci, torvirio);
        }

        private void timerDebug_Tick(object sender, EventArgs e)
        {
            // Calls findTorvirio directly on the UI thread; its own catch logs any exception.
            findTorvirio();
        }

        /// <summary>
        /// Flips between mono (0) and stereo (2) and writes the value to PSKEY_DAC_CONN. The
        /// picture is not changed here: the next timerUpdateUI tick shows it from AudioPath. For
        /// example, while the mono picture is shown, AudioPath becomes 2 and the next tick switches
        /// to stereo.
        /// </summary>
        private void pbToggleAudio_Click(object sender, EventArgs e)
        {
            if (torvirio.NumAvailable == 1)
            {
                // Reference comparison with the stored Bitmap instance, which works because only
                // instances from toggleAudiobtn are ever assigned to this picture.
                if (pbToggleAudio.Image == toggleAudiobtn[0])
                {
                    torvirio.AudioPath = 2;
                }
                else
                {
                    torvirio.AudioPath = 0;
                }

                torvirio.SetConfigurationMode(torvirio.AudioPath, (int)CTORVIRIO.PSKeys.PSKEY_DAC_CONN);
            }
            else
            {
                // upps someting went wrong - unplug the device and plugin again
                language.ShowMessageBox(ci, "msgNoCeecoahFound", MessageBoxIcon.Error);
                LogHelper.Error("pbToggleAudio_Click() - TORVIRIO not found");
            }
        }

        private void tabReinstallDriver_Click(object sender, EventArgs e)
        {
            // Runs the driver installer modally; its result is not read.
            DriverInstaller dInstaller = new DriverInstaller();
            dInstaller.ShowDialog();

            // Cleared whatever the installer did, so timerUpdateUI enables device selection again.
            if (this.isDriverError)
                this.isDriverError = false;

        }





        // device inserted notification
        void DeviceInsertedEvent(object sender, EventArrivedEventArgs e)
        {
            // Raised on a WMI thread, not the UI thread, so the handler runs again on the UI
            // thread, where torvirio is used. The query matches every Win32_USBHub instance, and
            // the Caption filter below decides whether the event concerns this device.
            if (InvokeRequired)
            {
                // Invoke waits, so the WMI thread stays blocked until this handler has finished on
                // the UI thread, including any message box and the device search.
                Invoke((Action)(() => DeviceInsertedEvent(sender, e)));
                return;
            }
            // TargetInstance is the Win32_USBHub object that appeared.
            ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            bool isSilabs = false;

            // While an update runs, arrivals are ignored so the torvirio object used by
            // m_AsyncWorker is neither disposed nor replaced mid-update.
            if (isUpdateRunning)
                return;

            
            // The configuration dialog is closed on any hub arrival, before the caption check
            // below runs.
            if (cF != null && cF.Visible )
                cF.Invoke( (Action)( () => cF.Close() ));

            // The error code is acted on only if a matching Caption came earlier in the same loop.
            // The first match ends the handler.
            foreach (PropertyData pData in instance.Properties)
            {
                Console.WriteLine(pData.Name + " = " + pData.Value);

                if (pData.Name == "Caption" &&
                    Convert.ToString(pData.Value) == @"CSR BlueCore in DFU mode")
                {
                    isSilabs = true;
                }

                if (isSilabs == true && pData.Name == "ConfigManagerErrorCode")
                {
                    UInt32 retErrorValue = Convert.ToUInt32(pData.Value);

                    // A zero code replaces the device object with a fresh one and runs the full
                    // search.
                    if (retErrorValue == 0)
                    {
                        if (torvirio != null)
                        {
                            torvirio.Dispose();
                            torvirio = null;
                        }

                        torvirio = new CTORVIRIO();

                        Console.WriteLine("Device working properly");

                        // Blocks the UI thread until FindDevice and ReadPsKeys have both
                        // finished.
                        Task.Factory.StartNew(findTorvirio).Wait();

                        // A clean arrival clears the driver error, unless the DLL check below sets
                        // it again.
                        isDriverError = false;

                        // With several devices, the object is dropped at once, so the timer shows
                        // the no-device state.
                        if (torvirio.NumAvailable > 1)
                        {
                            torvirio.Dispose();
                            torvirio = null;
                            language.ShowMessageBox(ci, "errorTooManyDevices", MessageBoxIcon.Error);
                            LogHelper.Error("DeviceInsertedEvent() - Found more than one TORVIRIO device. Please connect only one.");
                        }
                    }
                    else
                    {
                        // A nonzero code marks a driver error, which keeps device selection
                        // disabled until the driver installer runs.
                        MessageBox.Show("Driver corrupted of missing. Please, unistall CSR BlueCore in DFU mode from Device Manager", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isDriverError = true;
                        Console.WriteLine("Device not working properly");
                        LogHelper.Error("DeviceInsertedEvent() - Driver corrupted of missing ");
                    }

                    // The code is stored as text for LogHelper whether it is zero or not.
                    LogHelper.errorEvent = Convert.ToString(pData.Value);

                    // The DLL is checked again on every matching arrival, even when the device
                    // itself reported no error.
                    if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"//velralio_BcDfu.dll"))
                    {
                        isDriverError = true;
                        language.ShowMessageBox(ci, "msgNoDLLFound", MessageBoxIcon.Error);
                        LogHelper.Error("DeviceInsertedEvent() - velralio_BcDfu.dll not found");
                    }

                    return;
                }
            }
        }
        // device removed notification
        void DeviceRemovedEvent(object sender, EventArrivedEventArgs e)
        {
            // Invoke waits, so the WMI thread blocks until this handler finishes on the UI thread.
            if (InvokeRequired)
            {
                Invoke((Action)(() => DeviceRemovedEvent(sender, e)));
                return;
            }
            ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            bool isSilabs = false;

            // During an update, removals are ignored, so the worker keeps its device object.
            if (isUpdateRunning)
                return;


            // Clears a finished progress value left over from a completed update.
            if (progressResult == 100)
            {
                progressResult = 0;
            }

            // Only logs; the loop below still runs when torvirio is null.
            if (torvirio == null)
            {
                Console.WriteLine("objects can not be disposed");
            }
            foreach (PropertyData pData in instance.Properties)
            {
                Console.WriteLine(pData.Name + " = " + pData.Value);

                if ((pData.Name == "Caption") &&
                    (Convert.ToString(pData.Value) == @"CSR BlueCore in DFU mode"))
                {
                    isSilabs = true;
                }

                if ((isSilabs == true) && (pData.Name == "ConfigManagerErrorCode"))
                {
                    UInt32 retErrorValue = Convert.ToUInt32(pData.Value);

                    // A zero code disposes the device object and closes the configuration dialog.
                    // The next timerUpdateUI tick then shows the no-device state. Unlike arrival,
                    // the dialog is closed only when there was a device object.
                    if (retErrorValue == 0)
                    {
                        if (torvirio != null)
                        {
                            torvirio.Dispose();
                            torvirio = null;
                            Console.WriteLine("Device working properly -> removed");

                            if (cF != null && cF.Visible)
                                cF.Invoke((Action)(() => cF.Close()));

                        }
                    }
                    else
                    {
                        // A nonzero code only logs; the device object is kept.
                        Console.WriteLine("Device not working properly");

                        LogHelper.WriteInFile("\r\n  --- ERROR: Device not detached properly ---");
                        LogHelper.Error("DeviceRemovedEvent() - Device not detached properly");
                    }

                    // As on arrival, the code text is stored for LogHelper.
                    LogHelper.errorEvent = Convert.ToString(pData.Value);

                    return;
                }
            }
        }

        /// <summary>
        /// WITHIN 2 makes WMI poll every 2 seconds, so events can arrive up to about that late.
        /// Start returns at once, so DoWork ends right after both watchers start, and the handlers
        /// are then raised on WMI threads and passed on to the UI thread.
        /// </summary>
        private void csrEventWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // device insert notification
            WqlEventQuery insertQuery =
                      new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE " +
                        "TargetInstance ISA 'Win32_USBHub'");

            // Each watcher calls its handler once for every matching hub event until it is
            // stopped.
            ManagementEventWatcher insertWatcher = new ManagementEventWatcher(insertQuery);
            insertWatcher.EventArrived += new EventArrivedEventHandler(DeviceInsertedEvent);
            insertWatcher.Start();



            // device remove notification
            WqlEventQuery removeQuery =
                        new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE " +
                        "TargetInstance ISA 'Win32_USBHub'");

            ManagementEventWatcher removeWatcher = new ManagementEventWatcher(removeQuery);
            removeWatcher.EventArrived += new EventArrivedEventHandler(DeviceRemovedEvent);
            removeWatcher.Start();
        }

        /// <summary>
        /// Only designer components are disposed here. torvirio is disposed by the handlers that
        /// replace or drop it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the timers, the context menu and the binding source created with it
            // in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      
    }

    
}
