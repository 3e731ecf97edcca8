// Stand-in for Windows' WMI (System.Management), whose Mono version throws NotImplementedException.
// Only what the program calls is here:
// - ManagementObjectSearcher: "... FROM Win32_OperatingSystem" gives one object describing this
//   machine (Caption from PRETTY_NAME in /etc/os-release, OSArchitecture, CSDVersion null); any
//   other class gives none.
// - ManagementEventWatcher: for __InstanceCreationEvent / __InstanceDeletionEvent ... WITHIN n ...
//   ISA 'Win32_USBHub', a background thread polls the stand-in USB bus (the folder STANDIN_USB_BUS
//   names, else ./usb; one <address>.unit file a unit, name=value lines) every n seconds and raises
//   EventArrived for each unit file that appeared / went away. NewEvent["TargetInstance"] has the
//   properties Caption, ConfigManagerErrorCode (UInt32) and DeviceID (the address), in that order.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public class PropertyDataCollection : IEnumerable
    {
        internal readonly List<PropertyData> list = new List<PropertyData>();
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ManagementBaseObject
    {
        internal ManagementBaseObject(params PropertyData[] properties) { Properties.list.AddRange(properties); }

        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        // An unknown name gives null (WMI would throw "Not found").
        public object this[string name]
        {
            get { return Properties.list.Where(p => p.Name == name).Select(p => p.Value).FirstOrDefault(); }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(params PropertyData[] properties) : base(properties) { }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> list;
        internal ManagementObjectCollection(List<ManagementObject> objects) { list = objects; }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;
        public ManagementObjectSearcher(string query) { this.query = query; }

        public ManagementObjectCollection Get()
        {
            var found = new List<ManagementObject>();
            Match m = Regex.Match(query, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase);
            if (m.Success && string.Equals(m.Groups[1].Value, "Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                found.Add(new ManagementObject(
                    new PropertyData("Caption", PrettyName()),
                    new PropertyData("OSArchitecture", Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit"),
                    new PropertyData("CSDVersion", null)));
            }
            return new ManagementObjectCollection(found);
        }

        private static string PrettyName()
        {
            try
            {
                foreach (string line in File.ReadAllLines("/etc/os-release"))
                    if (line.StartsWith("PRETTY_NAME="))
                        return line.Substring("PRETTY_NAME=".Length).Trim().Trim('"', '\'');
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return null;
        }
    }

    public class WqlEventQuery
    {
        public WqlEventQuery(string query) { QueryString = query; }
        internal string QueryString { get; private set; }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent) { NewEvent = newEvent; }
        public ManagementBaseObject NewEvent { get; private set; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher
    {
        private readonly bool creation, deletion, usbHub;
        private readonly TimeSpan interval = TimeSpan.FromSeconds(1);
        private string bus;
        // The units last seen on the bus: address -> what its file held when last read.
        private readonly Dictionary<string, ManagementBaseObject> known = new Dictionary<string, ManagementBaseObject>();

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(WqlEventQuery query)
        {
            string q = query.QueryString;
            creation = Regex.IsMatch(q, @"\b__InstanceCreationEvent\b", RegexOptions.IgnoreCase);
            deletion = Regex.IsMatch(q, @"\b__InstanceDeletionEvent\b", RegexOptions.IgnoreCase);
            Match within = Regex.Match(q, @"\bWITHIN\s+([0-9.]+)", RegexOptions.IgnoreCase);
            if (within.Success)
                interval = TimeSpan.FromSeconds(double.Parse(within.Groups[1].Value, CultureInfo.InvariantCulture));
            Match isa = Regex.Match(q, @"\bISA\s+'([^']*)'", RegexOptions.IgnoreCase);
            usbHub = isa.Success && string.Equals(isa.Groups[1].Value, "Win32_USBHub", StringComparison.OrdinalIgnoreCase);
        }

        // Snapshots the bus, then polls it on a background thread. Other classes than
        // Win32_USBHub never raise anything.
        public void Start()
        {
            if (!usbHub || !(creation || deletion))
                return;
            bus = Environment.GetEnvironmentVariable("STANDIN_USB_BUS");
            if (string.IsNullOrEmpty(bus))
                bus = Path.Combine(Directory.GetCurrentDirectory(), "usb");
            Poll(false);
            new Thread(() => { while (true) { Thread.Sleep(interval); Poll(true); } }) { IsBackground = true }.Start();
        }

        private void Poll(bool raise)
        {
            string[] files;
            try { files = Directory.GetFiles(bus, "*.unit"); }
            catch (IOException) { files = new string[0]; } // no bus folder: no units
            catch (UnauthorizedAccessException) { return; }
            var present = new HashSet<string>();
            foreach (string file in files.Where(f => f.EndsWith(".unit")).OrderBy(f => f, StringComparer.Ordinal))
            {
                string address = Path.GetFileNameWithoutExtension(file);
                present.Add(address);
                ManagementBaseObject unit = ReadUnit(file, address);
                if (unit == null)
                    continue; // not readable yet: taken at the next poll (or kept as last read)
                bool isNew = !known.ContainsKey(address);
                known[address] = unit;
                if (isNew && raise && creation)
                    Raise(unit);
            }
            foreach (string address in known.Keys.Where(a => !present.Contains(a)).ToList())
            {
                ManagementBaseObject unit = known[address];
                known.Remove(address);
                if (raise && deletion)
                    Raise(unit);
            }
        }

        // Null where the file can't be read or is still empty (being written).
        private static ManagementBaseObject ReadUnit(string file, string address)
        {
            string[] lines;
            try { lines = File.ReadAllLines(file); }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
            if (lines.Length == 0)
                return null;
            var values = new Dictionary<string, string>();
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            string caption, code;
            values.TryGetValue("Caption", out caption);
            values.TryGetValue("ConfigManagerErrorCode", out code);
            uint errorCode;
            object errorValue = uint.TryParse(code, NumberStyles.Integer, CultureInfo.InvariantCulture, out errorCode) ? (object)errorCode : null;
            return new ManagementBaseObject(
                new PropertyData("Caption", caption),
                new PropertyData("ConfigManagerErrorCode", errorValue),
                new PropertyData("DeviceID", address));
        }

        private void Raise(ManagementBaseObject targetInstance)
        {
            var args = new EventArrivedEventArgs(new ManagementBaseObject(new PropertyData("TargetInstance", targetInstance)));
            try
            {
                EventArrived?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                // As with WMI, a failing handler does not stop the watcher.
                Console.Error.WriteLine("ManagementEventWatcher: EventArrived handler failed: " + ex);
            }
        }
    }
}
