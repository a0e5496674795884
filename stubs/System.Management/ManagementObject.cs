// Stand-in for the framework's System.Management (WMI), whose Mono build throws
// NotImplementedException. It answers the two queries that the programs make:
// - Win32_Printer (Name, Default) from the spool folder: $PRINTSPOOL, else "spool" in the working
//   directory; each subfolder is a printer and the file "default" names the default printer.
//   InvokeMethod("SetDefaultPrinter") rewrites that file.
// - Win32_NetworkAdapterConfiguration (Description, MACAddress as "AA:BB:CC:DD:EE:FF", null
//   without one) from System.Net.NetworkInformation.
// Property names match case-insensitively, as in WMI.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string className;

        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the last word of the query becomes the class name. In a query ending in a WHERE
            // clause, which WMI would filter by, that last word names no class, so Get throws
            // NotSupportedException here.
            className = words[words.Length - 1];
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (className.Equals("Win32_Printer", StringComparison.OrdinalIgnoreCase))
            {
                string spool = ManagementObject.SpoolFolder;
                string defaultFile = Path.Combine(spool, "default");
                string defaultName = File.Exists(defaultFile) ? File.ReadAllText(defaultFile).Trim() : null;
                if (Directory.Exists(spool))
                    foreach (string dir in Directory.GetDirectories(spool).OrderBy(d => d, StringComparer.Ordinal))
                    {
                        ManagementObject printer = new ManagementObject();
                        printer.properties["Name"] = Path.GetFileName(dir);
                        printer.properties["Default"] = Path.GetFileName(dir) == defaultName;
                        list.Add(printer);
                    }
            }
            else if (className.Equals("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] address = card.GetPhysicalAddress().GetAddressBytes();
                    ManagementObject adapter = new ManagementObject();
                    adapter.properties["Description"] = card.Description;
                    adapter.properties["MACAddress"] = address.Length == 6 && address.Any(b => b != 0)
                        ? string.Join(":", address.Select(b => b.ToString("X2"))) : null;
                    list.Add(adapter);
                }
            }
            else
                throw new NotSupportedException("WMI stand-in: no class " + className);
            return new ManagementObjectCollection(list);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal static string SpoolFolder
        {
            get
            {
                string spool = Environment.GetEnvironmentVariable("PRINTSPOOL");
                return string.IsNullOrEmpty(spool) ? Path.Combine(Environment.CurrentDirectory, "spool") : spool;
            }
        }

        public object this[string propertyName]
        {
            // An unknown property throws KeyNotFoundException here, where WMI throws
            // ManagementException.
            get { return properties[propertyName]; }
        }

        public object InvokeMethod(string methodName, object[] args)
        {
            if (methodName != "SetDefaultPrinter" || !properties.ContainsKey("Default"))
                throw new NotSupportedException("WMI stand-in: no method " + methodName);
            File.WriteAllText(Path.Combine(SpoolFolder, "default"), (string)properties["Name"]);
            // Returns a boxed int 0 after writing the file. WMI instead returns the method's own
            // return value, which for SetDefaultPrinter is a uint, 0 on success.
            return 0;
        }
    }
}
