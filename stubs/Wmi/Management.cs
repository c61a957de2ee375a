// Stand-in for WMI (System.Management), which Mono does not implement. It answers the one query
// the program makes, Win32_PnPEntity instances, from the serial devices Linux lists in sysfs: each
// tty whose device sits on a USB interface becomes an entity with the USB vendor, product and
// serial number the device declares, named "<product> (COMn)" as Windows names a serial port.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string className)
        {
            this.className = className;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (className == "Win32_PnPEntity")
            {
                int com = 1;
                foreach (string[] device in SerialDevices())
                {
                    string id = "USB\\VID_" + device[0].ToUpperInvariant() + "&PID_" + device[1].ToUpperInvariant() + "\\" + device[3];
                    list.Add(new ManagementObject(device[2] + " (COM" + com++ + ")", id));
                }
            }
            return new ManagementObjectCollection(list);
        }

        /// <summary>
        /// vendor, product, product name and serial number of each USB serial device, in tty name order.
        /// </summary>
        private static IEnumerable<string[]> SerialDevices()
        {
            const string root = "/sys/class/tty";
            if (!Directory.Exists(root)) yield break;
            string[] ttys = Directory.GetDirectories(root);
            Array.Sort(ttys, StringComparer.Ordinal);
            foreach (string tty in ttys)
            {
                string dir = Path.Combine(tty, "device");
                if (!Directory.Exists(dir)) continue;
                // The tty's device is a USB interface (or a port below it); the USB device that
                // declares idVendor is one or two levels up.
                DirectoryInfo usb = new DirectoryInfo(dir);
                for (int i = 0; i < 3 && usb != null && !File.Exists(Path.Combine(usb.FullName, "idVendor")); i++)
                {
                    usb = usb.Parent;
                }
                if (usb == null || !File.Exists(Path.Combine(usb.FullName, "idVendor"))) continue;
                yield return new string[] { Read(usb, "idVendor"), Read(usb, "idProduct"), Read(usb, "product"), Read(usb, "serial") };
            }
        }

        private static string Read(DirectoryInfo dir, string name)
        {
            string path = Path.Combine(dir.FullName, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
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

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string name, string deviceId)
        {
            properties["Name"] = name;
            properties["DeviceID"] = deviceId;
            properties["PNPDeviceID"] = deviceId;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            return properties.TryGetValue(propertyName, out value) ? value : null;
        }
    }
}
