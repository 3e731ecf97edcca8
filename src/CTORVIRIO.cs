/*
 * Locates one USB device, reads and logs its PS keys and firmware version, writes single keys,
 * starts an update and resets the device, all through one cVelralioBcDfu helper. FindDevice has to
 * run first: GetFullBD_ADDR scans the USB device list and stores the matching entry in
 * FullBD_ADDR, and every later read, write, Start and ColdReset passes that string to the helper.
 * ReadPsKeys fills the address arrays and PSKEY_CC2_HW from the device, writes them to the log and
 * then sets isPsKeyReadDone. Key reads, Start, ColdReset and OnProgressResult run under one static
 * lock that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace LandeVia
{
    public class CTORVIRIO
    {
        //Variablen
        public int Version { get; private set; }

        //Pskeys
        public UInt16[] PSKEY_BDADDR_SLAVE_1 { get; private set; } = new UInt16[4];
        public const UInt16 PSKEY_BOOTMODE = 0x03CD;    //Boot Mode
        /// <summary>
        /// Each _HEX constant is the device key number whose words GetBDADDR copies into the
        /// matching four-slot array property.
        /// </summary>
        public const UInt16 PSKEY_BDADDR_SLAVE_1_HEX = 0x028A;
        public UInt16[] PSKEY_BDADDR_SLAVE_2 { get; private set; } = new UInt16[4];
        public const UInt16 PSKEY_BDADDR_SLAVE_2_HEX = 0x028B;
        public UInt16[] PSKEY_BDADDR_SLAVE_3 { get; private set; } = new UInt16[4];
        public const UInt16 PSKEY_BDADDR_SLAVE_3_HEX = 0x028C;
        public UInt16[] PSKEY_BDADDR_SLAVE_4 { get; private set; } = new UInt16[4];
        public const UInt16 PSKEY_BDADDR_SLAVE_4_HEX = 0x028D;
        public const UInt16 PSKEY_IS_MASTER = 0x028F;
        public UInt16[] PSKEY_BDADDR_CELLPHONE { get; private set; } = new UInt16[4];
        public const UInt16 PSKEY_BDADDR_CELLPHONE_HEX = 0x0290;
        public const UInt16 PSKEY_BOOT_EOL_MODE = 0x0291;

        public UInt16 AudioPath { get; set; } = 0;
        public const UInt16 PSKEY_AUTOCONNECT = 0x0293;    //0: Goto DFU Boot Mode; 1: AUTCONNECT
        public const UInt16 PSKEY_OUT_CHANNEL = 0x0294;
        public const UInt16 PSKEY_OPT_FLAGS = 0x0295;
        public const UInt16 PSKEY_POWEROFF_TIMEOUT = 0x0296;
        public const UInt16 PSKEY_STREAMLOCK_TIMEOUT = 0x0297;
        /// <summary>
        /// Compared with PSKEY_CC2_HW in ReadPsKeys to decide whether the CC2-only keys are read.
        /// </summary>
        enum HwVersion
        {
            none = 0,
            CC1 = 1,
            CC2 = 2
        };
        /// <summary>
        /// Aliases two of the key constants so they can be handled as enum values.
        /// </summary>
        public enum PSKeys
        {
            PSKEY_DAC_CONN = PSKEY_OUT_CHANNEL,    //Audio path: 0 left, 1 right, 2 both
            PSKEY_BOOTMODE = CTORVIRIO.PSKEY_BOOTMODE
        };
        /// <summary>
        /// Stays CC1 until ReadPsKeys reads the key successfully, so the CC2 branch is skipped when
        /// that read fails.
        /// </summary>
        public UInt16 PSKEY_CC2_HW { get; private set; } = (UInt16)HwVersion.CC1;
        public const UInt16 PSKEY_CC2_HW_HEX = 0x029E;
        public UInt16[] PSKEY_CC2_BTADDR { get; private set; } = new UInt16[4];
        public const UInt16 PSKEY_CC2_BTADDR_HEX = 0x029F;
        public const UInt16 PSKEY_CC2_ANA_FTRIM = 0x02A0;
        public const UInt16 PSKEY_CC2_ERROR_CODE = 0x02A1;
        public const UInt16 PSKEY_CC2_ERROR_DOMAIN = 0x02A2;
        public const UInt16 PSKEY_CC2_UPDATE_DONE = 0x02A3;
        public const UInt16 PSKEY_CC2_EOL_DATA = 0x02A4;

        public bool IsDisposed { get; private set; } = false;
        public bool IsAudioAvailable { get; set; } = false;
        public bool isPsKeyReadDone { get; set; } = false;
        public string SerialNumber { get; private set; } = "";
        public string FirmVersion { get; private set; } = "";
        public string FileVersion { get; set; } = "";
        /// <summary>
        /// Number of device list entries that matched an address prefix in the last non-empty scan;
        /// an empty scan leaves it unchanged.
        /// </summary>
        public int NumAvailable { get; private set; } = 0;

        /// <summary>
        /// Owned by this object and released in Dispose.
        /// </summary>
        private CVelralioBcDfu cVelralioBcDfu;
        /// <summary>
        /// The whole device list entry of the last prefix match, not only the address; it stays
        /// empty until a scan finds a match.
        /// </summary>
        private string FullBD_ADDR = string.Empty;

        public CTORVIRIO()
        {
            cVelralioBcDfu = new CVelralioBcDfu();
            IsDisposed = false;
        }

        /// <summary>
        /// Reads one key through GetContentPskey and logs the name followed by the first word, as
        /// four hex digits or in decimal. For example, the value 10 logs "000A" with isHex and "10"
        /// without; a failed read logs "na".
        /// </summary>
        private void WriteContentPskeyToLogFile(UInt16 pskey, string pskeyName, Boolean isHex)
        {
            UInt16 value;
            string valueStr = "na";
            if (GetContentPskey(pskey, out value))
            {
                if (isHex)
                {
                    valueStr = value.ToString("X04");
                }
                else
                {
                    valueStr = value.ToString();
                }
            }
            LogHelper.WriteInFile(pskeyName + valueStr);
        }

        //All Pskeys read und write in logfile
        public void ReadPsKeys()
        {
            LogHelper.WriteInFile("\r\n################################################################");
            LogHelper.WriteInFile("#               TORVIRIO Starting Point                        #");
            LogHelper.WriteInFile("################################################################\r\n");
            LogHelper.WriteInFile("TIME: " + DateTime.Now.ToString());
            LogHelper.WriteInFile("\r\n---------------------- PSKEYs BEGIN -------------");

            // Each address is logged as four hex words, slot 0 first, which holds the last word
            // the device returned.
            GetBDADDR(PSKEY_BDADDR_SLAVE_1, PSKEY_BDADDR_SLAVE_1_HEX);
            LogHelper.WriteInFile("BDADDR_SLAVE 1: " + PSKEY_BDADDR_SLAVE_1[0].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_1[1].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_1[2].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_1[3].ToString("X04"));

            GetBDADDR(PSKEY_BDADDR_SLAVE_2, PSKEY_BDADDR_SLAVE_2_HEX);
            LogHelper.WriteInFile("BDADDR_SLAVE 2: " + PSKEY_BDADDR_SLAVE_2[0].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_2[1].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_2[2].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_2[3].ToString("X04"));

            GetBDADDR(PSKEY_BDADDR_SLAVE_3, PSKEY_BDADDR_SLAVE_3_HEX);
            LogHelper.WriteInFile("BDADDR_SLAVE 3: " + PSKEY_BDADDR_SLAVE_3[0].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_3[1].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_3[2].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_3[3].ToString("X04"));

            GetBDADDR(PSKEY_BDADDR_SLAVE_4, PSKEY_BDADDR_SLAVE_4_HEX);
            LogHelper.WriteInFile("BDADDR_SLAVE 4: " + PSKEY_BDADDR_SLAVE_4[0].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_4[1].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_4[2].ToString("X04") + " " + PSKEY_BDADDR_SLAVE_4[3].ToString("X04"));

            WriteContentPskeyToLogFile(PSKEY_IS_MASTER, "PSKEY_IS_MASTER: ", false);

            GetBDADDR(PSKEY_BDADDR_CELLPHONE, PSKEY_BDADDR_CELLPHONE_HEX);
            LogHelper.WriteInFile("BDADDR_CELLPHONE: " + PSKEY_BDADDR_CELLPHONE[0].ToString("X04") + " " + PSKEY_BDADDR_CELLPHONE[1].ToString("X04") + " " + PSKEY_BDADDR_CELLPHONE[2].ToString("X04") + " " + PSKEY_BDADDR_CELLPHONE[3].ToString("X04"));

            WriteContentPskeyToLogFile(PSKEY_BOOT_EOL_MODE, "PSKEY_BOOT_EOL_MODE: ", false);

            WriteContentPskeyToLogFile(PSKEY_AUTOCONNECT, "PSKEY_AUTOCONNECT: ", false);

            WriteContentPskeyToLogFile(PSKEY_OUT_CHANNEL, "PSKEPSKEY_OUT_CHANNEL: ", false);

            WriteContentPskeyToLogFile(PSKEY_OPT_FLAGS, "PSKEY_OPT_FLAGS: ", true);

            WriteContentPskeyToLogFile(PSKEY_POWEROFF_TIMEOUT, "PSKEY_POWEROFF_TIMEOUT: ", false);

            WriteContentPskeyToLogFile(PSKEY_STREAMLOCK_TIMEOUT, "PSKEY_STREAMLOCK_TIMEOUT: ", false);

            UInt16 value;
            string valueStr = "na";
            // The hardware key is read here rather than through WriteContentPskeyToLogFile because
            // its value is kept in PSKEY_CC2_HW and decides the next branch.
            if (GetContentPskey(PSKEY_CC2_HW_HEX, out value))
            {
                PSKEY_CC2_HW = value;
                valueStr = value.ToString();
            }
            LogHelper.WriteInFile("PSKEY_CC2_HW " + valueStr);

            // These keys are read only on CC2 hardware.
            if (PSKEY_CC2_HW == (UInt16)HwVersion.CC2)
            {
                GetBDADDR(PSKEY_CC2_BTADDR, PSKEY_CC2_BTADDR_HEX);
                LogHelper.WriteInFile("PSKEY_CC2_BTADDR: " + PSKEY_CC2_BTADDR[0].ToString("X04") + " " + PSKEY_CC2_BTADDR[1].ToString("X04") + " " + PSKEY_CC2_BTADDR[2].ToString("X04") + " " + PSKEY_CC2_BTADDR[3].ToString("X04"));

                WriteContentPskeyToLogFile(PSKEY_CC2_ANA_FTRIM, "PSKEY_CC2_ANA_FTRIM: ", true);

                WriteContentPskeyToLogFile(PSKEY_CC2_ERROR_CODE, "PSKEY_CC2_ERROR_CODE: ", false);

                WriteContentPskeyToLogFile(PSKEY_CC2_ERROR_DOMAIN, "PSKEY_CC2_ERROR_DOMAIN: ", false);

                WriteContentPskeyToLogFile(PSKEY_CC2_UPDATE_DONE, "PSKEY_CC2_UPDATE_DONE: ", false);

                WriteContentPskeyToLogFile(PSKEY_CC2_EOL_DATA, "PSKEY_CC2_EOL_DATA: ", false);
            }
            LogHelper.WriteInFile("---------------------- PSKEYs END ---------------\r\n");
            LogHelper.WriteInFile("---------------------- Device Info Begin --------");
            // Shows the values from the last FindDevice; both are empty if no scan has found
            // anything.
            LogHelper.WriteInFile(SerialNumber);
            LogHelper.WriteInFile("DEVICE_INFO: " + FirmVersion);
            isPsKeyReadDone = true;
        }

        //Check device ...........
        private bool GetFullBD_ADDR()
        {
            // The buffer capacity of 256 is passed to the helper as the list size.
            StringBuilder usbDeviceList = new StringBuilder(256); //#define SIZE_USB_LIST 256
            Int32 availableCoaches;
            int numAvailable = 0;
            bool retValue = false;
            string btSerialNumber = string.Empty;
            //Get available Usb devices and show status
            availableCoaches = cVelralioBcDfu.GetAvailableUsbDevices(usbDeviceList, Convert.ToUInt16(usbDeviceList.Capacity));
            //Got at least 1 result
            if (availableCoaches > 0 && usbDeviceList.Length > 0)
            {
                // The list holds entries separated by ';', and each entry is checked for an
                // address prefix.
                string[] sUsbDeviceListSplited = usbDeviceList.ToString().Split(';');

                // A match counts only when exactly one entry matched; with two or more,
                // SerialNumber keeps its earlier value.
                if (isBtAddrValid(sUsbDeviceListSplited, out numAvailable, out btSerialNumber))
                {
                    SerialNumber = "SN: " + btSerialNumber;

                    //COACH found
                    retValue = true;
                }
                NumAvailable = numAvailable;
            }
            //No results
            else
            {
                // Only the displayed strings are cleared; FullBD_ADDR keeps the entry from any
                // earlier match.
                SerialNumber = string.Empty;
                FirmVersion = string.Empty;
            }

            return retValue;
        }

        private bool isBtAddrValid(string[] sUsbDeviceListSplited, out int numAvailable, out string btSerialNumber)
        {
            // Each entry is searched for the first prefix, and the second is tried only if the
            // first is absent.
            string btAddrPrefix = "= 00-13-1E";
            string btAddrPrefix2 = "= D0-D9-4F-4";
            int prefixIndex;
            List<string> btSerialNumbers = new List<string>();
            btSerialNumber = string.Empty;

            for (int i = 0; i < sUsbDeviceListSplited.Length; i++)
            {
                int notFound = -1;
                int index = sUsbDeviceListSplited[i].IndexOf(btAddrPrefix);
                prefixIndex = index;
                // Short-circuit order matters: when the first prefix matches, the second IndexOf
                // never runs, so prefixIndex keeps the first prefix's index.
                if (notFound != index || (-1 != (prefixIndex = sUsbDeviceListSplited[i].IndexOf(btAddrPrefix2))))
                {
                    // Skips the two characters "= ", takes 17 characters, drops the dashes and
                    // inserts one after six characters. For example, "= 00-13-1E-AB-CD-EF" gives
                    // "00131E-ABCDEF". If fewer than 17 characters follow "= ", Substring throws.
                    // Because of the loop, FullBD_ADDR ends as the last matching entry.
                    btSerialNumbers.Add(sUsbDeviceListSplited[i].Substring(prefixIndex + 2, 17).Replace("-", "").Insert(6, "-"));
                    FullBD_ADDR = sUsbDeviceListSplited[i];
                }
            }

            numAvailable = btSerialNumbers.Count;
            if (numAvailable == 1)
            {
                btSerialNumber = btSerialNumbers[0];
            }
            // The serial number is set only when exactly one entry matched; otherwise it stays
            // empty.
            return (btSerialNumbers.Count == 1);
        }

        //Read FW Version
        public void GetFirmwareVersion()
        {
            UInt16 value;
            StringBuilder Result = new StringBuilder(50);

            lock (baton)
            {
                // The fourth argument returns the read length, which is then checked.
                cVelralioBcDfu.GetPsKey(FullBD_ADDR, 0x0292, Result, Convert.ToUInt16(Result.Capacity), out value);

                // The result is accepted only when the read returns 8 characters and a length of
                // 16.
                if (Result.Length == 8 && value == 16)
                {
                    FirmVersion = Convert.ToString(Result);
                    // Digits at positions 1–2 become the hundreds and digits at positions 4–5 the
                    // units. For example, "a12b34cd" gives 12*100+34 = 1234. Characters there that
                    // are not digits make Convert throw.
                    Version = Convert.ToInt16(FirmVersion.Substring(1, 2)) * 100 + Convert.ToInt16(FirmVersion.Substring(4, 2));
                }
                else
                {
                    // 0xFFFF marks a firmware read that was rejected.
                    Version = 0xFFFF;
                }
            }
        }

        //Try to locate an available COACH and read the firmware version
        public void FindDevice()
        {
            // The firmware is read only after the scan has found exactly one device, so
            // FullBD_ADDR refers to that entry.
            if (GetFullBD_ADDR())
            {
                GetFirmwareVersion();
            }
        }

        public void CheckStatusTimer(object stateInfo)
        {
            AutoResetEvent autoEvent = (AutoResetEvent)stateInfo;
        }

        //Write a PSKEY value to the device
        public bool SetConfigurationMode(UInt16 Value, UInt16 Pskey)
        {
            bool retResult;
            StringBuilder Result = new StringBuilder(20);
            Result.Append(Convert.ToChar(Value));

            retResult = cVelralioBcDfu.SetPsKey(FullBD_ADDR, Pskey, Result, 2);

            return retResult;
        }

        //Read ContentPskey 
        public bool GetContentPskey(UInt16 PsKey, out UInt16 value)
        {
            StringBuilder Result = new StringBuilder(100);
            value = 0;
            UInt16 length;

            lock (baton)
            {
                cVelralioBcDfu.GetPsKey(FullBD_ADDR, PsKey, Result, Convert.ToUInt16(Result.Capacity), out length);

                // A zero length means the read failed, and value stays 0.
                if (length == 0) return false;

                // The length is halved to give a count of 16-bit chars; for example, 2 leaves one
                // char. Only the first word is returned.
                Result.Length = length / 2;
                value = Convert.ToUInt16(Result[0]);
            }
            return true;
        }

        //Read BD_ADDR
        public void GetBDADDR(UInt16[] array, UInt16 pskey)
        {
            UInt16 value;
            StringBuilder Result = new StringBuilder(50);
            lock (baton)
            {
                // value receives the read length, which is halved below into a word count.
                cVelralioBcDfu.GetPsKey(FullBD_ADDR, pskey, Result, Convert.ToUInt16(Result.Capacity), out value);
            }

            // A failed read returns length 0 and reads no word. Slots without a word read are
            // cleared, so no address read before is logged as this one.
            Result.Length = Math.Min(Result.Length, value / 2);
            Array.Clear(array, 0, array.Length);
            for (Int32 i = 0; i < Result.Length; i++)
            {
                // Words are stored in reverse, so the last word read lands in array[0]. Every
                // target array has four slots, so more than four words would overflow.
                array[i] = Convert.ToUInt16(Result[Result.Length - 1 - i]);
            }
        }

        // Start connection (Update)
        public bool Start(IntPtr Hwnd, string path)
        {
            int returnVal = 0;
            lock (baton)
            {
                returnVal = cVelralioBcDfu.Start(Hwnd, 0u, FullBD_ADDR, path);
            }

            // The helper's int result is turned into a bool, and any nonzero value counts as true.
            return returnVal != 0;
        }

        //Reset the device
        public void ColdReset()
        {
            lock (baton)
            {
                cVelralioBcDfu.ColdReset(FullBD_ADDR);
            }
        }

        public Int32 OnProgressResult()
        {
            Int32 retResult = 0;

            lock (baton)
            {
                // Passes the helper's progress value through, under the same lock as the other
                // device calls.
                retResult = cVelralioBcDfu.OnProgressResult();
            }

            return retResult;
        }

        //Free the ressourcen
        public void Dispose()
        {
            // IsDisposed copies the helper's flag, so if the helper still reports itself as not
            // disposed, a later call runs Dispose again.
            if (!IsDisposed)
            {
                cVelralioBcDfu.Dispose();
                IsDisposed = cVelralioBcDfu.IsDisposed;
            }
        }

        #region Definition
        /// <summary>
        /// Static, so calls from separate CTORVIRIO instances into their helpers never run at the
        /// same time.
        /// </summary>
        private static Object baton = new Object();
        #endregion
    }
}
