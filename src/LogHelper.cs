/*
 * Collects diagnostics about the machine, the program's own files and the USB driver state into
 * one text log in the temp folder, then hands that log to the user by mail or in Explorer. Every
 * write goes through WriteInFile, which appends a block of text and, once the file is over its
 * size limit, deletes it first so the log restarts. WriteinLogFile builds the report by calling
 * the WMI, registry and file-version helpers in order, and SendLogFileByEmail and
 * OpenLogFileFolder both call it before handing the file on. The static properties are shared
 * state: callers set the language, paths and errorEvent before a report is written, and
 * isCSRInDeviceManagerDetected sets isDfuDetected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;


namespace LandeVia
{
    public static class LogHelper
    {
        /// <summary>
        /// Only read inside this class, where it goes into the Computer Info header of each report.
        /// </summary>
        public static string updateProgramLanguage { private get; set; } = "";
        public static bool cVelralioBcDfuDll { private get; set; } = false;
        /// <summary>
        /// Limit in bytes checked by WriteInFile; the comparison is strict, so a file of exactly
        /// 1,000,000 bytes is still appended to, while one of 1,000,001 bytes is deleted before the
        /// next write.
        /// </summary>
        const int MAX_LOG_FILE_SIZE = 1000000;  // 1Mo
        /// <summary>
        /// Every reader and writer here uses the current value, so changing it partway through a
        /// report splits that report across two files.
        /// </summary>
        public static string logFilePath { get; set; } = Path.Combine(Path.GetTempPath(), "TORVIRIO_LogFile.log");
        public static string dumpFilePath { get; set; } = Path.Combine(Path.GetTempPath(), "TORVIRIO_DUMP.dmp");
        /// <summary>
        /// Set only by isCSRInDeviceManagerDetected and never cleared in this class.
        /// </summary>
        public static bool isDfuDetected { get; private set; } = false;
        /// <summary>
        /// Files here are checked through FileExists rather than File.Exists, because a 32-bit
        /// process on 64-bit Windows has System32 paths redirected.
        /// </summary>
        public static string driverDirPath = Path.Combine(Environment.SystemDirectory, "drivers");
        /// <summary>
        /// Read by DriverEventTORVIRIO: empty or "0" is reported as a correct driver install, and
        /// any other text is written as the error type.
        /// </summary>
        public static string errorEvent { get; set; } = string.Empty;
        /// <summary>
        /// Set while DeleteLogFile runs on this thread, so the error it writes when the file
        /// cannot be deleted does not start another delete.
        /// </summary>
        [ThreadStatic] private static bool isDeletingLogFile;



        public static void SendLogFileByEmail(CTORVIRIO torvirio)
        {
            // The report is appended first, so the attached log holds the current machine and file
            // details.
            WriteinLogFile(torvirio); 
            try
            {
                WINAPI emailSender = new WINAPI();
                WriteInFile("-------------------- Mail LogFilePath-------------\r\n" + "LogFile Created: " + logFilePath);
                // Attachments and the mail window follow only when the recipient is accepted;
                // otherwise nothing more happens and no error is written.
                if (emailSender.AddRecipientTo("support@vendor.example"))
                {
                    // Each file is attached only if it exists, so a missing dump still lets the
                    // log go out alone.
                    if (File.Exists(logFilePath))   
                        emailSender.AddAttachment(logFilePath);
                    if(File.Exists(dumpFilePath))
                        emailSender.AddAttachment(dumpFilePath);
                    emailSender.SendMailPopup("Error Report", "");
                }
            }
            catch (Exception ex)
            {
                // Any failure while preparing the mail is only printed to the console; nothing is
                // added to the log.
                Console.WriteLine("Please send to 'support@vendor.example' address the folowing file for analyzing."+ex);
            }
        }

        public static void OpenLogFileFolder(CultureInfo ci, CTORVIRIO torvirio)
        {
            // Strings come from the langRes resources in the assembly named TORVIRIO, localised by
            // ci.
            Assembly executingAssembly = Assembly.Load("TORVIRIO");
            ResourceManager rm = new ResourceManager("LandeVia.Resources.langRes",executingAssembly);
           

            // The report is written before the message box shows the path, so the file selected in
            // Explorer is up to date.
            WriteinLogFile(torvirio);
            if (MessageBox.Show(rm.GetString("msgLogFile", ci) + "\r\n" + logFilePath, "Info" ,MessageBoxButtons.OK ,MessageBoxIcon.None) ==  DialogResult.OK)
            {
                // The /select switch makes Explorer open the containing folder with the log file
                // highlighted; the quotes keep a path with spaces as one argument.
                string argument = "/select, \"" + logFilePath + "\"";
                Process.Start("explorer.exe", argument);
            }

        }

        /// <summary>
        /// Deleting a file that is not there does not throw. The catches cover a missing temp
        /// folder or a file in use; their error is appended to the file that stays.
        /// </summary>
        public static void DeleteLogFile()
        {
            // Cleared in finally, so an exception other than the two caught below, such as
            // UnauthorizedAccessException, does not leave later writes on this thread unable to
            // trim the file.
            isDeletingLogFile = true;
            try
            {
                File.Delete(logFilePath);

            }
            catch (DirectoryNotFoundException ex)
            {
                Console.WriteLine(ex.Message);
                Error("LogFile DirectoryNotFoundException --> not possible to delete it");
            }
            catch (IOException ex)
            {
                Console.WriteLine(ex.Message);
                Error("logFile IOException");
            }
            finally
            {
                isDeletingLogFile = false;
            }
        }

        private static string WriteHeaderIntoLogFile(string msg)
        {
            return "\r\n-------------------- " + msg + "--------------";

        }

        public static void WriteinLogFile(CTORVIRIO torvirio)
        {


            // UTC time for the Computer Info header, while the start banner below shows local
            // time.
            DateTime dt = DateTime.UtcNow;
            // The exe and velralio_BcDfu.dll are looked for beside the running executable.
            string path = Application.StartupPath;
 
            
            // A null torvirio marks a run without the device: it gets the start banner here and a
            // closing note instead of the driver section.
            if(torvirio == null)
            {
                WriteInFile("\r\n################################################################");
                WriteInFile("#               TORVIRIO Starting Point                        #");
                WriteInFile("################################################################\r\n");
                WriteInFile("TIME: " + DateTime.Now);
            } 
            WriteInFile("\r\n-------------------- Computer Info --------------\r\n" + "LogFile Created: " + dt + "\r\nUpdateProgram language: " + updateProgramLanguage ); 
            WriteInFile("Assambly: " + Assembly.GetExecutingAssembly().GetName().Version);
            PrintComputerInfo();
            // The exe and dll use File.Exists, while csrbc.sys uses FileExists so that the real
            // System32\drivers folder is seen from a 32-bit process.
            printFileInfo("TORVIRIO.exe", Path.Combine(path, "TORVIRIO.exe"), File.Exists(Path.Combine(path, "TORVIRIO.exe"))); 
            printFileInfo("velralio_BcDfu.dll", Path.Combine(path, "velralio_BcDfu.dll"), File.Exists(Path.Combine(path, "velralio_BcDfu.dll")));
            printFileInfo("csrbc.sys", Path.Combine(driverDirPath, "csrbc.sys"), FileExists(Path.Combine(driverDirPath, "csrbc.sys")));
            
            string name = "Redistributable c++ 2015 ";
            string msvcp = string.Empty;
            string vcruntime = string.Empty;
            // On 64-bit Windows the 32-bit copies in the SystemX86 folder are checked, and on
            // 32-bit Windows the System folder; both files are logged under the same title.
            if (Environment.Is64BitOperatingSystem)
            {
                msvcp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "msvcp140.dll");
                vcruntime = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "vcruntime140.dll");
                name += " 64 bit - SysWOW64";
            }
            else
            {
                msvcp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msvcp140.dll");
                vcruntime = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "vcruntime140.dll");
                name += " 32 bit - System32";
            }
            printFileInfo(name, msvcp, File.Exists(msvcp));
            printFileInfo(name, vcruntime, File.Exists(vcruntime));
          
            // The driver section is written only when a torvirio instance was passed.
            if (torvirio != null)
                DriverEventTORVIRIO();
            else
                WriteInFile("\r\nSent diagnostic info without putting torvirio in DFU mode.");
        }

        public static void TorvirioHwVersion(CTORVIRIO torvirio)
        {

        }

        public static void WriteInFile(string msg)
        {
             
            try
            {
                // The guard is tested first so the error written by DeleteLogFile skips this
                // check; a size over the limit discards the whole file, and this message starts a
                // new one.
                if (!isDeletingLogFile && File.Exists(logFilePath) && new FileInfo(logFilePath).Length > MAX_LOG_FILE_SIZE)
                    DeleteLogFile();

                // Opening and closing the file for each message keeps it unlocked between writes,
                // so DeleteLogFile and Explorer can reach it.
                using (StreamWriter sw = File.AppendText(logFilePath))
                {
                    sw.WriteLine(msg);
                }
            }
            catch (Exception)
            {
                // Every exception is swallowed here, whatever its cause, so logging never stops
                // the caller; the message appears on the console only.
                Console.WriteLine("TORVIRIO folder does not exist");
            }
        }

        public static void Error(string msg)
        {
            WriteInFile("Error - " + msg);
        }

        private static void printFileInfo(string title, string path, bool found)
        {
            // A found file gets its version block; a missing one gets a header and an error line
            // naming the path that was looked at.
            if (found)
                printInfo(title, path);
            else
            {
                WriteInFile("\r\n-------------------- " + title + " --------------\r\n" +
                "ERROR - File " + title + " not found -> Path: " + path);
            }
        }

        private static void printInfo(string title, string path)
        {
            // Called only after an existence check, so FileInfo.Length and the timestamps read an
            // existing file; the creation date is printed in UTC and the other two dates in local
            // time.
            FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(path);
            FileInfo Info = new FileInfo(path);
            WriteInFile("\r\n-------------------- " + title + "  --------------------\r\n" +
            "FileDescription: " + fileInfo.FileDescription + "\r\n" +
            "FileVersion: " + fileInfo.FileVersion + "\r\n" +
            "InternalName: " + fileInfo.InternalName + "\r\n" +
            "LegalCopyright: " + fileInfo.LegalCopyright + "\r\n" +
            "OriginalFilename: " + fileInfo.OriginalFilename + "\r\n" +
            "ProductName: " + fileInfo.ProductName + "\r\n" +
            "ProductVersion: " + fileInfo.ProductVersion + "\r\n" +
            "Language: " + fileInfo.Language + "\r\n" +
            "Creation Date:  " + File.GetCreationTimeUtc(path)+"\r\n" +
            "Last Modif. Date: " + File.GetLastWriteTime(path)+"\r\n" +
            "Last Access Date: " + File.GetLastAccessTime(path)+"\r\n" +
            "FileSize: " + Info.Length + " bytes");
        }

        public static bool isCSRInDeviceManagerDetected()
        { 
            // Scans every signed PnP driver through WMI and stops at the first whose DeviceName
            // equals the DFU device name; entries without a DeviceName compare as null and are
            // skipped.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_PnPSignedDriver");
            ManagementObjectCollection queryCollection = searcher.Get();

            foreach (ManagementObject queryObj in queryCollection)
            { 
                if (queryObj["DeviceName"]?.ToString() == "CSR BlueCore in DFU mode")
                {
                    // The properties are formatted in four groups and written as one block,
                    // followed by a separator line.
                    string info1 = string.Format("Device Name : {0}\n Driver Provider Name : {1}\n Manufacturer {2}\n Driver Version : {3}\n ",queryObj["DeviceName"],queryObj["DriverProviderName"],queryObj["Manufacturer"],queryObj["DriverVersion"]);
                    System.Text.StringBuilder info = new System.Text.StringBuilder(info1);
                    info.Append(string.Format("Device ID : {0}\n  :  Driver Date : {1}\n Hardware ID : {2}\n InfName : {3}\n",queryObj["DeviceID"],queryObj["DriverDate"],queryObj["HardwareID"],queryObj["InfName"]));
                    info.Append(string.Format("Install Date : {0}\n Is Signed : {1}\n Usb Port Location : {2}\n  nPDO : {3}\n",queryObj["InstallDate"],queryObj["IsSigned"],queryObj["Location"],queryObj["PDO"]));
                    info.Append(string.Format("Signer : {0}\n  : Device Class: {1}\n CompatID : {2}\n Status : {3}\n",queryObj["Signer"],queryObj["DeviceClass"],queryObj["CompatID"],queryObj["Status"]));

                    WriteInFile(info.ToString());
                    WriteInFile("-------------------------------------------------");

                    isDfuDetected = true;
                    break;
                }
            }  
            // Returns the shared flag rather than a local result, so once a match has been found,
            // later calls also return true even when no device matches.
            return isDfuDetected;
        }

        private static void PrintComputerInfo()

        {
            // Each property is written only when WMI returns a value; CSDVersion, for example, is
            // null on a system without a service pack.
            ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_OperatingSystem");
            string info;
             foreach (ManagementObject managementObject in mos.Get())
            {
                if (managementObject["Caption"] != null)
                {
                    info = "Operating System Name:  " + managementObject["Caption"].ToString();
                    WriteInFile(info);
                }
                if (managementObject["OSArchitecture"] != null)
                {
                    info = "Operating System Architecture:  " + managementObject["OSArchitecture"].ToString();
                    WriteInFile(info);
                }
                if   (managementObject["CSDVersion"] != null)
                {
                    info = "Operating System Service Pack:  " + managementObject["CSDVersion"].ToString();
                    WriteInFile(info);
                }
            }

             // CentralProcessor\0 is the first processor's entry; a missing key or value writes
             // nothing.
             RegistryKey rk = Registry.LocalMachine.OpenSubKey("Hardware\\Description\\System\\CentralProcessor\\0", RegistryKeyPermissionCheck.ReadSubTree);
            if(rk != null)
            {
                if (rk.GetValue("ProcessorNameString") != null)
                {
                    info = "Processor: " + rk.GetValue("ProcessorNameString");
                    WriteInFile(info);
                }
                rk.Close();
            }
        }

        public static bool FileExists(string path)
        {
            // A direct hit needs no further work; the path below runs only for a file the current
            // view of the file system cannot see.
            if (System.IO.File.Exists(path))
                return true;

            IntPtr wow64Value = IntPtr.Zero;
            bool isRedirectionDisabled = false;
            try
            {
                // This variable is set only for a 32-bit process on 64-bit Windows; in any other
                // process there is no redirection to turn off, so the first answer stands.
                if (Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432") == null)
                    return false;

                // Records whether disabling worked, which decides the revert in finally; the
                // second File.Exists then looks at the same path again.
                isRedirectionDisabled = NativeMethods.Wow64DisableWow64FsRedirection(ref wow64Value);

                if (System.IO.File.Exists(path))
                    return true; 
                return false;
            }
            finally
            { 
                // Turning redirection off affects this thread only. It is undone here, even when
                // File.Exists throws, so later file access on the thread is redirected again. The
                // saved value may be zero, so the result of the disable call decides.
                if (isRedirectionDisabled)
                    NativeMethods.Wow64RevertWow64FsRedirection(wow64Value);
            }

        }

        public static void ExecuteDevConCmd(string cmd)
        {
            // devcon.exe is given by name only, so it must be found through the working directory
            // or PATH; with the shell off, standard output can be redirected.
            Process p1 = new Process(); 
            p1.StartInfo.FileName = "devcon.exe";
            p1.StartInfo.Arguments = cmd;
            p1.StartInfo.UseShellExecute = false;
            p1.StartInfo.RedirectStandardOutput = true;
            p1.StartInfo.RedirectStandardError = true; 
            p1.Start(); 
            // Output is read to the end before waiting, because waiting first could block forever
            // once the child fills the output pipe.
            string output = p1.StandardOutput.ReadToEnd();
            p1.WaitForExit();
            WriteInFile(output);
        }

        public static void DriverEventTORVIRIO()
        {
            WriteInFile("\r\n-------------------- CSR Driver Info -------------");
      
            if (errorEvent != string.Empty && errorEvent != "0")
                WriteInFile("ERROR during pluging/unpluging TORVIRIO, ManagementBaseObject type: " + errorEvent);
            else
                WriteInFile("pluging/unpluging Management event type OK, driver properly installed");

        }
    }
}
