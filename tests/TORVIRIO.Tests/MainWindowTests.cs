/*
 * Drives the main window through start-up errors, device selection, firmware update, the
 * mono/stereo switch, language, info, diagnostics and driver reinstall. Each test opens the form
 * and invokes handlers or menu items by name. Dialogs are answered through Answering. The test
 * then checks labels, shown messages, the log and the unit's PS keys.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LandeVia.Tests
{
    public class MainWindowTests : TestBase
    {
        [Fact]
        public void Start_WithoutDriverFile_ShowsDriverErrorState()
        {
            // Without the driver file the window opens in its error state: Exit keeps its text in
            // the current culture and the device menu is disabled.
            File.Delete(Path.Combine(Dir, "drivers", "csrbc.sys"));
            torvirioForm form = Open();

            Assert.Equal(Text("btnLangExit", Application.CurrentCulture.Name), Get<Button>(form, "btnExit").Text);
            Assert.False(Get<ToolStripMenuItem>(form, "tabTORVIRIODevice").Enabled);
            Assert.Contains("file csrbc.sys not found", Log);
        }

        [Fact]
        public void Start_WithoutLibrary_ShowsNoDllMessage()
        {
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "velralio_BcDfu.dll");
            // The library is moved back in finally, so later tests find it even if opening the
            // window throws.
            File.Move(dll, dll + ".away");
            try
            {
                Open();
            }
            finally
            {
                File.Move(dll + ".away", dll);
            }
            Assert.Equal(new[] { Text("msgNoDLLFound") }, Messages);
        }

        [Fact]
        public void SelectDevice_ShowsSerialFirmwareAndSwitch()
        {
            torvirioForm form = OpenAndSelect();
            // Selected again, as under a debugger: a control touched from another thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Click(form, "tabTORVIRIODevice_Click");
                Pump(400);
            }
            finally
            {
                // The flag is static and global, so it is turned off again for the other tests.
                Control.CheckForIllegalCrossThreadCalls = false;
            }

            Assert.Equal("SN: 00131E-ABCDEF", Get<Label>(form, "lblDevice").Text);
            Assert.Equal("V01.41.0", Get<Label>(form, "lblDeviceInfo").Text);
            Assert.True(Get<PictureBox>(form, "pbToggleAudio").Visible);
            Assert.True(Get<CTORVIRIO>(form, "torvirio").IsAudioAvailable);
            Assert.Contains("PSKEYs BEGIN", Log);
            Assert.Empty(Messages);
        }

        [Theory]
        [InlineData(0, "msgNoCeecoahFound")]
        [InlineData(2, "errorTooManyDevices")]
        public void SelectDevice_WithNoneOrTwoUnits_IsRefused(int units, string message)
        {
            // Two units, the second with another address, are refused just like none, and no unit
            // object is kept.
            if (units == 2)
            {
                Plug();
                Plug("D0-D9-4F-41-22-33");
            }
            torvirioForm form = Open();
            Answering(() => Click(form, "tabTORVIRIODevice_Click"));

            Assert.Equal(new[] { Text(message) }, Messages);
            Assert.Null(Get<CTORVIRIO>(form, "torvirio"));
        }

        [Theory]
        [InlineData("fw_v1.42.dfu", "v1.42")]
        [InlineData("firmware.dfu", "firmware.dfu")]
        public void ChooseUpdateFile_ShowsVersionFromName(string name, string shown)
        {
            torvirioForm form = OpenAndSelect();
            File.WriteAllText(Path.Combine(Files, name), "image");
            Answering(() => Click(form, "tabUpdateFile_Click"), Choose(Path.Combine(Files, name)));

            // A name like fw_v1.42.dfu is shown as v1.42, while firmware.dfu is shown whole.
            // Either way the update button is enabled and the shown text is logged.
            Assert.Equal(shown, Get<Label>(form, "lblFileInfo").Text);
            Assert.True(Get<Button>(form, "btnUpdate").Enabled);
            Assert.Contains("FIMWARE_SELECTED_VERSION: " + shown, Log);
        }

        /// <summary>
        /// Chooses the file, starts the update and waits, with 20000 as the limit, until the update
        /// has finished and a message has been shown.
        /// </summary>
        private void Update(torvirioForm form, string file)
        {
            Answering(() => Click(form, "tabUpdateFile_Click"), Choose(file));
            Answering(() =>
            {
                Click(form, "btnUpdate_Click");
                WaitFor(() => !Get<bool>(form, "isUpdateRunning") && Messages.Count > 0, 20000);
            });
        }

        private string DfuImage(bool suffix)
        {
            string path = Path.Combine(Files, "fw_v1.42.dfu");
            byte[] image = Enumerable.Repeat((byte)0x55, 400).ToArray();
            // The image is 400 bytes of 0x55. With suffix, four bytes are written at offset 392
            // (400 - 8), eight bytes before the end.
            if (suffix)
                new byte[] { 0x55, 0x46, 0x44, 16 }.CopyTo(image, image.Length - 8);
            File.WriteAllBytes(path, image);
            return path;
        }

        [Fact]
        public void Update_SetsNormalBootModeAndStoresImage()
        {
            torvirioForm form = OpenAndSelect(keys: "03CD=0000\n");
            Update(form, DfuImage(true));

            // Key 03CD goes from 0000 to 0001, the written image matches the file byte for byte,
            // and the unit object is dropped after the update.
            Assert.Equal(new[] { Text("msgUpdated") }, Messages);
            Assert.Equal("0001", Key("03CD"));
            // DfuImage(true) writes the same bytes again, so the comparison reads an identical
            // file.
            Assert.Equal(File.ReadAllBytes(DfuImage(true)), File.ReadAllBytes(Path.Combine(Bus, Address + ".image")));
            Assert.Null(Get<CTORVIRIO>(form, "torvirio"));
        }

        [Theory]
        [InlineData("cc2", "msgCc2Update")]
        [InlineData("nosuffix", "msgUpdateFailed")]
        [InlineData("gone", "msgTorvirioNoStarted")]
        public void Update_OtherOutcomes_GiveTheirMessage(string kind, string message)
        {
            // The cc2 case starts the unit with key 029E at 0002. The nosuffix case builds the
            // image without its trailing bytes.
            torvirioForm form = OpenAndSelect(keys: kind == "cc2" ? "029E=0002\n" : "");
            string image = DfuImage(kind != "nosuffix");
            // For gone, the file is deleted after it has been chosen, so the update does not start
            // and there is nothing to wait for.
            if (kind == "gone")
            {
                Answering(() => Click(form, "tabUpdateFile_Click"), Choose(image));
                File.Delete(image);
                Answering(() => Click(form, "btnUpdate_Click"));
            }
            else
                Update(form, image);

            Assert.Equal(new[] { Text(message) }, Messages);
        }

        [Fact]
        public void MonoStereoSwitch_WritesAudioPath()
        {
            torvirioForm form = OpenAndSelect();
            PictureBox toggle = Get<PictureBox>(form, "pbToggleAudio");
            System.Collections.Generic.List<System.Drawing.Bitmap> pictures = Get<System.Collections.Generic.List<System.Drawing.Bitmap>>(form, "toggleAudiobtn");

            // Each click flips key 0294 between 0002 and 0000 and swaps the switch picture between
            // the two bitmaps of toggleAudiobtn.
            Click(form, "pbToggleAudio_Click");
            Pump(400);
            Assert.Equal("0002", Key("0294"));
            Assert.Same(pictures[1], toggle.Image);

            Click(form, "pbToggleAudio_Click");
            Pump(400);
            Assert.Equal("0000", Key("0294"));
            Assert.Same(pictures[0], toggle.Image);
        }

        [Fact]
        public void Language_ChangesTextsAndIsUsedAtNextStart()
        {
            torvirioForm form = Open();
            // Choosing French changes the texts at once and stores 1036 in the ini file, which a
            // new window reads at start.
            Click(form, "françaisToolStripMenuItem_Click");

            Assert.Equal(Text("btnLangExit", "fr-FR"), Get<Button>(form, "btnExit").Text);
            Assert.NotEqual(Text("btnLangExit"), Text("btnLangExit", "fr-FR"));
            Assert.Contains("Language=1036", File.ReadAllText(IniPath));

            torvirioForm next = Open();
            Assert.True(Get<ToolStripMenuItem>(next, "françaisToolStripMenuItem").Checked);
            Assert.Equal(Text("tabLangSelectDevice", "fr-FR"), Get<ToolStripMenuItem>(next, "tabTORVIRIODevice").Text);
        }

        [Fact]
        public void Info_ShowsVersion()
        {
            torvirioForm form = Open();
            string shown = null;
            Answering(() => Click(form, "tabInfo_Click"), f =>
            {
                // Joins the text of every top-level control of the info dialog, so product name
                // and assembly version can be searched in one string.
                shown = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
                f.Close();
            });

            Assert.Contains("TORVIRIO", shown);
            Assert.Contains(typeof(torvirioForm).Assembly.GetName().Version.ToString(), shown);
        }

        [Fact]
        public void SendDiagnosticInfo_MailsLogToSupport()
        {
            torvirioForm form = Open();
            Click(form, "sendDiagnosticInformationToolStripMenuItem_Click");

            // Single fails the test unless exactly one mail file was written to the outbox folder.
            string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(Dir, "outbox")).Single());
            Assert.Contains("To: support@vendor.example", mail);
            Assert.Contains("Subject: Error Report", mail);
            Assert.Contains("Attachment: " + LogHelper.logFilePath, mail);
            Assert.Contains("Operating System Name:", Log);
            Assert.Contains("Sent diagnostic info without putting torvirio in DFU mode.", Log);
        }

        [Fact]
        public void OpenLogFolder_ShowsLogPath()
        {
            torvirioForm form = Open();
            Answering(() => Click(form, "openFolderToolStripMenuItem_Click"));

            // The message is the localized text, a CR LF and the log file path.
            Assert.Equal(new[] { Text("msgLogFile") + "\r\n" + LogHelper.logFilePath }, Messages);
            Assert.Contains("-- Computer Info --", Log);
        }

        [Fact]
        public void ReinstallDriver_MendsDriverErrorThroughDevcon()
        {
            // The unit is plugged before the window opens, so the reinstall has one device to
            // remove while the driver file is missing.
            File.Delete(Path.Combine(Dir, "drivers", "csrbc.sys"));
            Plug();
            torvirioForm form = Open();
            // The reinstall dialog is answered with Install. Afterwards the driver file is back,
            // the device menu is enabled again and selecting the unit works.
            Answering(() => Click(form, "tabReinstallDriver_Click"), f => Click(f, "btnInstall_Click"));
            Pump(400);

            Assert.True(File.Exists(Path.Combine(Dir, "drivers", "csrbc.sys")));
            Assert.Contains("1 device(s) were removed.", Log);
            Assert.True(Get<ToolStripMenuItem>(form, "tabTORVIRIODevice").Enabled);
            Click(form, "tabTORVIRIODevice_Click");
            Pump(400);
            Assert.Equal("SN: 00131E-ABCDEF", Get<Label>(form, "lblDevice").Text);
        }

        [Fact]
        public void PlugAndUnplug_SelectsAndDropsUnit()
        {
            torvirioForm form = Open();
            Label device = Get<Label>(form, "lblDevice");

            // Plugging is noticed without a click; deleting the unit file unplugs it.
            Plug();
            Assert.True(WaitFor(() => device.Text == "SN: 00131E-ABCDEF"));
            File.Delete(UnitFile());
            // The UI thread busy past the next poll, as in a click handler: the unit stays its own.
            System.Threading.Thread.Sleep(3000);
            // The unit object must survive the blocked poll and go only once the window notices
            // the unplug.
            Assert.NotNull(Get<CTORVIRIO>(form, "torvirio"));
            Assert.True(WaitFor(() => device.Text == string.Empty));
            Assert.Null(Get<CTORVIRIO>(form, "torvirio"));
        }

        [Fact]
        public void NativeLibraryThatFailsToLoad_ShowsRedistributableDialog()
        {
            // Copies the application into its own folder and replaces the library there with a
            // text file, so loading fails only inside the new AppDomain.
            string app = Directory.CreateDirectory(Path.Combine(Dir, "app")).FullName;
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(app, "velralio_BcDfu.dll"), "no library");
            AppDomain domain = AppDomain.CreateDomain("broken library", null, new AppDomainSetup { ApplicationBase = app });
            domain.DoCallBack(CreateUnitInThisDomain);

            // The result comes back through the domain's data slot, since the callback runs in the
            // other domain.
            Assert.Equal("RedistributableMsgForm", domain.GetData("shown"));
        }

        /// <summary>
        /// Static, so the cross-domain callback carries no test instance. A WinForms timer ticks
        /// through the message loop of any modal dialog the constructor shows. It records that
        /// dialog's type name and closes it, so construction can return.
        /// </summary>
        private static void CreateUnitInThisDomain()
        {
            string shown = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    shown = f.GetType().Name;
                    f.Close();
                }
            };
            timer.Start();
            new CTORVIRIO().Dispose();
            timer.Stop();
            AppDomain.CurrentDomain.SetData("shown", shown);
        }

        [Fact]
        public void Exit_ClosesWindow()
        {
            torvirioForm form = Open();
            Click(form, "btnExit_Click");

            // Closing may dispose the form or just hide it; either counts.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void LogFile_RestartsPastLimit()
        {
            // A log one character past a million is restarted by the next write, leaving only the
            // new line.
            File.WriteAllText(LogHelper.logFilePath, new string('x', 1000001));
            LogHelper.WriteInFile("after restart");

            Assert.Equal("after restart" + Environment.NewLine, Log);
        }
    }
}
