/*
 * Gives each test of the main form its own temporary folder, environment variables and working
 * directory, and points STANDIN_USB_BUS at a folder where Plug writes unit files. Tests open the
 * form with Open or OpenAndSelect, then call private handlers by reflection and pump the message
 * loop with Pump or WaitFor. Answering runs a step while a timer answers any new window and
 * records message box texts. The environment, working directory and ini file are shared by the
 * whole process, so parallel runs are disabled and Dispose must run after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LandeVia;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LandeVia.Tests
{
    /// <summary>
    /// Each test gets its own folder with a stand-in USB bus, outbox, drivers/csrbc.sys and log,
    /// and the stand-in scripts on PATH. Modal windows opened by the program are answered from a
    /// timer: message boxes are recorded in Messages and confirmed.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// Default address; UnitFile and Plug name the unit file after it, so a second device needs
        /// another address.
        /// </summary>
        protected const string Address = "00-13-1E-AB-CD-EF";
        protected const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        protected readonly string Dir;
        protected readonly string Bus;
        /// <summary>
        /// Files for the open file dialog stay in one folder for all tests: the dialog starts in
        /// the folder of the last file chosen.
        /// </summary>
        protected static readonly string Files = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "torvirio-test-files")).FullName;

        static TestBase()
        {
            // Mono's file dialog starts in the folder it showed last; one that is gone stops it.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
        }
        /// <summary>
        /// Filled by Answering in the order the timer finds the boxes, and never cleared during a
        /// test.
        /// </summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Forms made by Open; Answering treats them as already seen, and Dispose disposes them.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        protected TestBase()
        {
            Dir = Path.Combine(Path.GetTempPath(), "torvirio-" + Guid.NewGuid().ToString("N"));
            Bus = Path.Combine(Dir, "usb");
            Directory.CreateDirectory(Bus);
            Directory.CreateDirectory(Path.Combine(Dir, "drivers"));
            File.WriteAllText(Path.Combine(Dir, "drivers", "csrbc.sys"), "");
            Environment.SetEnvironmentVariable("STANDIN_USB_BUS", Bus);
            Environment.SetEnvironmentVariable("STANDIN_OUTBOX", Path.Combine(Dir, "outbox"));
            // Climbs five folders up from the test binaries; a different output layout breaks this
            // path.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            // Uses the Unix ':' separator and puts the scripts first, so they shadow same-named
            // commands; each test prepends them again.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Directory.SetCurrentDirectory(Dir);
            LogHelper.logFilePath = Path.Combine(Dir, "TORVIRIO_LogFile.log");
            // The ini sits beside the program, not in Dir, so it is deleted here and in Dispose to
            // keep settings from leaking between tests.
            File.Delete(IniPath);
            // Gives continuations posted by the form's code a way back to this thread, where Pump
            // runs them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        protected static string IniPath => Path.Combine(Application.StartupPath, "TORVIRIO.ini");
        protected static string Log => File.Exists(LogHelper.logFilePath) ? File.ReadAllText(LogHelper.logFilePath) : "";
        protected string UnitFile(string address = Address) => Path.Combine(Bus, address + ".unit");

        protected void Plug(string address = Address, string firmware = "V01.41.0", string keys = "")
        {
            // keys is inserted as is before the firmware line, so each entry must end with a
            // newline; the firmware value is stored in quotes.
            File.WriteAllText(UnitFile(address), "Caption=CSR BlueCore in DFU mode\nConfigManagerErrorCode=0\n" + keys + "0292=\"" + firmware + "\"\n029E=0001\n0294=0000\n");
        }

        protected string Key(string key)
        {
            // Substring(5) assumes a four-character key plus '='. After Plug, Key("0292") returns
            // "\"V01.41.0\"", quotes included; a missing key throws.
            return File.ReadAllLines(UnitFile()).First(l => l.StartsWith(key + "=")).Substring(5);
        }

        protected torvirioForm Open()
        {
            torvirioForm form = new torvirioForm();
            forms.Add(form);
            // Load code may open message boxes, so the form is shown under Answering and pumped
            // for 400 ms.
            Answering(() => { form.Show(); Pump(400); });
            return form;
        }

        protected torvirioForm OpenAndSelect(string firmware = "V01.41.0", string keys = "")
        {
            Plug(firmware: firmware, keys: keys);
            torvirioForm form = Open();
            Answering(() => Click(form, "tabTORVIRIODevice_Click"));
            Pump(400);
            return form;
        }

        protected static void Pump(int milliseconds)
        {
            // The test thread is the UI thread, so timers and posted work run only while this loop
            // calls DoEvents.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
                Pump(50);
            // Checks once more after the deadline, so success in the last pump still counts; a
            // timeout returns false rather than throwing.
            return condition();
        }

        /// <summary>
        /// Runs body; a window other than a message box that opens meanwhile goes to answer, or
        /// is closed.
        /// </summary>
        protected void Answering(Action body, Action<Form> answer = null)
        {
            HashSet<Form> seen = new HashSet<Form>(forms);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Hidden forms are skipped without being marked seen, so they are handled once
                    // they become visible; Add returning false stops a second handling.
                    if (!f.Visible || !seen.Add(f))
                        continue;
                    // A message box is recognised by its private msgbox_text field, and setting
                    // DialogResult ends its modal loop.
                    FieldInfo text = f.GetType().GetField("msgbox_text", Private);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (answer != null)
                        answer(f);
                    else
                        f.Close();
                }
            };
            timer.Start();
            try
            {
                body();
            }
            finally
            {
                // Stopped in finally, so a failing body leaves no timer to answer windows in later
                // steps.
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Answers the open file dialog with path: its folder first, then the file.
        /// </summary>
        protected static Action<Form> Choose(string path)
        {
            return f =>
            {
                // Reaches private members of the WinForms FileDialog implementation in use, so
                // these field and method names must match it.
                FileDialog dialog = (FileDialog)f.GetType().GetField("owner", Private).GetValue(f);
                ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog);
                Action<string> open = text =>
                {
                    name.Text = text;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
                };
                // Deferred until the dialog's own loop runs; the folder is entered first, then the
                // file name is opened from it.
                f.BeginInvoke((Action)(() => { open(Path.GetDirectoryName(path)); open(Path.GetFileName(path)); }));
            };
        }

        protected static void Click(object target, string handler)
        {
            // Runs the handler synchronously with a null sender, so any modal window it opens
            // needs Answering around the call.
            target.GetType().GetMethod(handler, Private).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Private).GetValue(target);
        }

        protected static string Text(string key, string culture = "en-US")
        {
            return new System.Resources.ResourceManager("LandeVia.Resources.langRes", typeof(torvirioForm).Assembly).GetString(key, new System.Globalization.CultureInfo(culture));
        }

        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
            // Moves the working directory out of Dir before the folder is deleted.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            File.Delete(IniPath);
            // Only IOException is ignored, so a file still held open leaves the folder behind
            // without failing the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
