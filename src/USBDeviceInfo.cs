/*
 * Holds the three identifying strings of one USB device; nothing checks or changes them, so null
 * arguments are stored as null.
 */
using Microsoft.Win32;
using System.Management;
using System.Windows.Forms;



namespace LandeVia
{
    /// <summary>
    /// Immutable after construction.
    /// </summary>
    public class USBDeviceInfo
    {
        public string DeviceID { get; private set; } = string.Empty;
        public string PnpDeviceID { get; private set; } = string.Empty;
        public string Description { get; private set; } = string.Empty;

        /// <summary>
        /// Values replace the empty-string defaults exactly as given.
        /// </summary>
        public USBDeviceInfo(string deviceID, string pnpDeviceID, string description)
        {
            this.DeviceID = deviceID;
            this.PnpDeviceID = pnpDeviceID;
            this.Description = description;
        }
    }
}
