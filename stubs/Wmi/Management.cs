// Stand-in for WMI (System.Management), which Mono does not implement. It answers the one query
// the program makes, Win32_PnPEntity instances, for the serial ports the program can open: each
// COMn in the current folder, a link to a serial device (Mono's SerialPort opens the port name as
// a path). A port on a USB device gets the vendor, product and serial number the device declares
// in Linux's sysfs; a port whose maker declares them in a file COMn.usb beside the link
// ("vendor product serial name", as the meter's stand-in does for its pseudo-terminal) gets those.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string className)
        {
            this.className = className;
        }

        // The stand-in holds no native handles; the program disposes what it lists all the same.
        public void Dispose() { }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (className == "Win32_PnPEntity")
            {
                foreach (string port in Directory.GetFiles(".", "COM*"))
                {
                    string name = Path.GetFileName(port);
                    string[] usb = Regex.IsMatch(name, @"^COM\d+$") ? Descriptor(port) : null;
                    if (usb == null) continue;
                    string id = "USB\\VID_" + usb[0].ToUpperInvariant() + "&PID_" + usb[1].ToUpperInvariant() + "\\" + usb[2];
                    list.Add(new ManagementObject(usb[3] + " (" + name + ")", id));
                }
            }
            return new ManagementObjectCollection(list);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, StringBuilder buffer, int size);

        /// <summary>vendor, product, serial number and product name of the device behind a port.</summary>
        private static string[] Descriptor(string port)
        {
            if (File.Exists(port + ".usb"))
            {
                string[] declared = File.ReadAllText(port + ".usb").Trim().Split(new[] { ' ' }, 4);
                return declared.Length == 4 ? declared : null;
            }
            StringBuilder target = new StringBuilder(256);
            int n = readlink(port, target, target.Capacity);
            if (n <= 0) return null;
            // The tty's device is a USB interface; the USB device that declares idVendor is one
            // or two levels up.
            string dir = Path.Combine("/sys/class/tty", Path.GetFileName(target.ToString(0, n)), "device");
            DirectoryInfo usb = Directory.Exists(dir) ? new DirectoryInfo(dir) : null;
            for (int i = 0; i < 3 && usb != null && !File.Exists(Path.Combine(usb.FullName, "idVendor")); i++)
            {
                usb = usb.Parent;
            }
            if (usb == null || !File.Exists(Path.Combine(usb.FullName, "idVendor"))) return null;
            return new[] { Read(usb, "idVendor"), Read(usb, "idProduct"), Read(usb, "serial"), Read(usb, "product") };
        }

        private static string Read(DirectoryInfo dir, string name)
        {
            string path = Path.Combine(dir.FullName, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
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

        public void Dispose() { }
    }

    public class ManagementObject : IDisposable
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

        public void Dispose() { }
    }
}
