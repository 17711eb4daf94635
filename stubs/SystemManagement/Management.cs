// Stand-in for System.Management (WMI) under Mono: the class Win32_Processor, answered from /proc/cpuinfo,
// one instance per physical processor with its Name and MaxClockSpeed (MHz).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, whereas System.Management
            // throws ManagementException for a property the object lacks.
            get { return properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            if (path != "Win32_Processor") throw new ManagementException("Not found");
            var processors = new Dictionary<string, Dictionary<string, object>>();
            string id = "0", name = "", mhz = "0";
            foreach (string line in File.ReadAllLines("/proc/cpuinfo").Concat(new[] { "" }))
            {
                int colon = line.IndexOf(':');
                string key = colon < 0 ? "" : line.Substring(0, colon).Trim();
                string value = colon < 0 ? "" : line.Substring(colon + 1).Trim();
                if (key == "physical id") id = value;
                else if (key == "model name") name = value;
                else if (key == "cpu MHz") mhz = value;
                else if (line.Trim().Length == 0 && name.Length > 0 && !processors.ContainsKey(id))
                {
                    // MaxClockSpeed is taken from the cpu MHz line, which on Linux is the current
                    // clock of a logical processor, not the maximum clock that Win32_Processor
                    // reports.
                    processors[id] = new Dictionary<string, object> { { "Name", name }, { "MaxClockSpeed", (uint)Math.Round(double.Parse(mhz, CultureInfo.InvariantCulture)) } };
                }
            }
            var objects = new List<ManagementObject>();
            foreach (Dictionary<string, object> properties in processors.Values) objects.Add(new ManagementObject(properties));
            return new ManagementObjectCollection(objects);
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
