// Stand-in for WMI (System.Management), which throws NotImplementedException under Mono. It
// answers the three classes that ActivationF asks for from this machine's own data: its network
// interfaces, its root file system and /proc/cpuinfo.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            // Any class name other than these two gives an empty collection here, where WMI would
            // list that class's instances.
            switch (className.ToLowerInvariant())
            {
                case "win32_networkadapterconfiguration":
                    foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                        moc.Add(new ManagementObject(new Dictionary<string, object> {
                            { "IPEnabled", ni.GetIPProperties().UnicastAddresses.Count > 0 },
                            { "MacAddress", string.Join(":", ni.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) } }));
                    }
                    break;
                case "win32_processor":
                    // Always exactly one processor object, built from the first block of
                    // /proc/cpuinfo; WMI returns one instance per processor socket.
                    moc.Add(new ManagementObject(new Dictionary<string, object> { { "ProcessorId", ProcessorId() } }));
                    break;
            }
            return moc;
        }

        // Rebuilds the CPUID leaf-1 EDX feature bits and EAX signature from /proc/cpuinfo, as WMI
        // reports them.
        private static string ProcessorId()
        {
            string[] edxFlags = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep",
                "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr",
                "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };
            Dictionary<string, string> info = new Dictionary<string, string>();
            foreach (string line in File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != ""))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) info[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            HashSet<string> flags = new HashSet<string>((info.ContainsKey("flags") ? info["flags"] : "").Split(' '));
            uint edx = 0;
            for (int bit = 0; bit < 32; bit++)
                if (edxFlags[bit] != "" && flags.Contains(edxFlags[bit])) edx |= 1u << bit;
            uint family = Field(info, "cpu family"), model = Field(info, "model"), stepping = Field(info, "stepping");
            uint eax = (stepping & 0xF) | (model & 0xF) << 4 | Math.Min(family, 15) << 8
                | (model >> 4 & 0xF) << 16 | (family > 15 ? family - 15 : 0) << 20;
            return edx.ToString("X8") + eax.ToString("X8");
        }

        private static uint Field(Dictionary<string, string> info, string name)
        {
            uint value;
            return info.ContainsKey(name) && uint.TryParse(info[name], out value) ? value : 0;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject : IDisposable
    {
        private readonly string path;
        private Dictionary<string, object> values;

        public ManagementObject(string path)
        {
            this.path = path;
        }

        internal ManagementObject(Dictionary<string, object> values)
        {
            this.values = values;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int statfs(string path, byte[] buf);

        // Only win32_logicaldisk is asked for by path. Its VolumeSerialNumber is the root file
        // system's id (f_fsid from statfs), which Linux derives from the file system's UUID.
        public void Get()
        {
            // Any other path throws here, where WMI's Get binds whatever object the path names.
            if (!path.StartsWith("win32_logicaldisk", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(path);
            byte[] buf = new byte[256];
            if (statfs("/", buf) != 0) throw new IOException("statfs /");
            values = new Dictionary<string, object> { { "VolumeSerialNumber", BitConverter.ToUInt32(buf, 56).ToString("X8") } };
        }

        public object this[string propertyName]
        {
            get { return values[propertyName]; }
        }

        public object GetPropertyValue(string propertyName)
        {
            return this[propertyName];
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(this); }
        }

        /// <summary>
        /// Does nothing here; WMI's Dispose releases the underlying COM object.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly ManagementObject owner;

        internal PropertyDataCollection(ManagementObject owner)
        {
            this.owner = owner;
        }

        public PropertyData this[string propertyName]
        {
            get { return new PropertyData(owner[propertyName]); }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
