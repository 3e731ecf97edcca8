/*
 * Declares the native functions the program calls. The velralio_BcDfu.dll functions all take, as
 * first argument, the object handle from CreateCVelralioBcDfuObj. The two kernel32 functions
 * switch WOW64 file system redirection off and back on.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LandeVia
{
    /// <summary>
    /// The calls into the unit's library velralio_BcDfu.dll and into kernel32. Strings go as
    /// UTF-16, one 16-bit word a character.
    /// </summary>
    internal static class NativeMethods
    {
        private const string BcDfuDll = "velralio_BcDfu.dll";

        /// <summary>
        /// The handle returned here goes into every other call of the library until
        /// DeleteCVelralioBcDfuObj releases it.
        /// </summary>
        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern IntPtr CreateCVelralioBcDfuObj();

        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern void DeleteCVelralioBcDfuObj(IntPtr obj);

        /// <summary>
        /// max_chars gives the capacity of sUsbDeviceList, the buffer handed to the library for the
        /// device list.
        /// </summary>
        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern int GetAvailableUsbDevices(IntPtr obj, StringBuilder sUsbDeviceList, uint max_chars);

        /// <summary>
        /// bufLen is the size of pBuffer, and readLen receives the length the library reports as
        /// read.
        /// </summary>
        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern bool GetPsKey(IntPtr obj, string sUsbDevice, ushort pskeyId, StringBuilder pBuffer, ushort bufLen, out ushort readLen);

        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern bool SetPsKey(IntPtr obj, string sUsbDevice, ushort pskeyId, StringBuilder pBuffer, ushort bufLen);

        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern bool ColdReset(IntPtr obj, string sUsbDevice);

        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern int Start(IntPtr obj, IntPtr HWND, uint nComMsg, string sUsbDevice, string sDfuFile);

        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern int Abort(IntPtr obj);

        [DllImport(BcDfuDll, CharSet = CharSet.Unicode)]
        internal static extern int OnProgressResult(IntPtr obj);

        /// <summary>
        /// The value written to ptr must be handed to Wow64RevertWow64FsRedirection to turn
        /// redirection back on. SetLastError lets callers read the error through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);
    }
}
