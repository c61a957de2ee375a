/*
 * Finds serial devices by listing Windows Plug and Play entities through the WMI class
 * Win32_PnPEntity. Each entity's Name or DeviceID is filtered with a regular expression, and
 * matches are returned as display strings, some with a serial number taken from PNPDeviceID.
 * GetPortNumber pulls the COM port name back out of such a display string. The name-filtered and
 * vendor lists return null when nothing matched.
 */
using System.Collections;
using System.Text.RegularExpressions;
using System.Management;

namespace IM27xxAppli
{
    class COM
    {
        /// <summary>
        /// Lists Plug and Play devices whose Name contains "BRILAVEL" and appends the third
        /// backslash-separated part of PNPDeviceID as a serial number. Returns null, not an empty
        /// array, when nothing matches.
        /// </summary>
        public string[] GetDeviceNames_BRILAVEL()
        {
            ArrayList deviceNames = new ArrayList();
            Regex regex1 = new Regex("BRILAVEL");
            // The using blocks dispose the class, the collection and each object once it has been
            // read.
            using (ManagementClass mcPnPEntity = new ManagementClass("Win32_PnPEntity"))
            using (ManagementObjectCollection manageObjCol = mcPnPEntity.GetInstances())
            foreach (ManagementObject manageObj in manageObjCol)
            using (manageObj)
            {
                object caption = manageObj.GetPropertyValue("Name");
                object pnpDevId = manageObj.GetPropertyValue("PNPDeviceID");
                if (caption != null)
                {
                    string name = caption.ToString();
                    // PNPDeviceID is split on backslashes, and the serial number is taken from
                    // index 2, the third part.
                    string[] PNPDeviceID = pnpDevId.ToString().Split('\\');

                    try
                    {
                        // Regex matching is case-sensitive and finds the text anywhere in Name.
                        if (regex1.IsMatch(name))
                        {
                            deviceNames.Add(name + "  [ Serial No." + PNPDeviceID[2] + " ]");
                        }
                    }
                    catch
                    {  //シリアルNO取得失敗時
                        // Reached when PNPDeviceID has fewer than three parts; the device is then
                        // listed without a serial number.
                        if (regex1.IsMatch(name))
                        {
                            deviceNames.Add(name);
                        }
                    }
                }
            }
            if (0 < deviceNames.Count)
            {
                string[] value = new string[deviceNames.Count];
                int i = 0;
                foreach (object objValue in deviceNames)
                {
                    value[i++] = objValue.ToString();
                }
                return value;
            }
            return null;
        }

        public string[] GetDeviceNames_ALL()
        {
            ArrayList deviceNames = new ArrayList();
            // Matches any Name containing "COM" in upper case, for example "USB Serial Device
            // (COM3)".
            Regex regex1 = new Regex("COM");
            using (ManagementClass mcPnPEntity = new ManagementClass("Win32_PnPEntity"))
            using (ManagementObjectCollection manageObjCol = mcPnPEntity.GetInstances())
            foreach (ManagementObject manageObj in manageObjCol)
            using (manageObj)
            {
                object caption = manageObj.GetPropertyValue("Name");
                if (caption != null)
                {
                    string name = caption.ToString();
                    if (regex1.IsMatch(name))
                    {
                        deviceNames.Add(name);
                    }
                }
            }
            // A fixed "(COM20)" entry is always appended, so the result has at least one element.
            deviceNames.Add("(COM20)");
            if (0 < deviceNames.Count)
            {
                string[] value = new string[deviceNames.Count];
                int i = 0;
                foreach (object objValue in deviceNames)
                {
                    value[i++] = objValue.ToString();
                }
                return value;
            }
            return null;
        }


        public string[] GetDeviceNames_Vendor(string vendor)
        {
            ArrayList deviceNames = new ArrayList();
            // vendor is used as a regex pattern, so characters such as '.' or '+' keep their regex
            // meaning. It is matched against DeviceID, not Name.
            Regex regex1 = new Regex(vendor);
            using (ManagementClass mcPnPEntity = new ManagementClass("Win32_PnPEntity"))
            using (ManagementObjectCollection manageObjCol = mcPnPEntity.GetInstances())
            foreach (ManagementObject manageObj in manageObjCol)
            using (manageObj)
            {
                object caption = manageObj.GetPropertyValue("Name");
                object deviceId = manageObj.GetPropertyValue("DeviceID");
                object pnpDevId = manageObj.GetPropertyValue("PNPDeviceID");
                if (caption != null)
                {
                    string deviceID = deviceId.ToString();
                    string name = caption.ToString();
                    string[] PNPDeviceID = pnpDevId.ToString().Split('\\');

                    try 
                    {
                        if (regex1.IsMatch(deviceID))
                        {
                            deviceNames.Add(name + "  [ Serial No." + PNPDeviceID[2] + " ]");
                        }
                    }
                    catch
                    {
                        // Fewer than three PNPDeviceID parts, so the device is listed by name
                        // alone.
                        if (regex1.IsMatch(deviceID))
                        {
                            deviceNames.Add(name);
                        }
                    }
                }
            }
            if (0 < deviceNames.Count)
            {
                string[] value = new string[deviceNames.Count];
                int i = 0;
                foreach (object objValue in deviceNames)
                {
                    value[i++] = objValue.ToString();
                }
                return value;
            }
            return null;
        }

        public string GetPortNumber(string DeviceName)
        {
            string value = "";
            // Takes the text between the first "(COM" and the last ")". "Port (COM3)  [ Serial
            // No.X ]" gives "COM3", because the serial suffix has no ')'.
            int NameFirst = DeviceName.IndexOf("(COM");
            int NameEnd = DeviceName.LastIndexOf(")");
            // Without "(COM", NameFirst is -1 and the text before the last ')' is returned.
            // Without any ')', the length is negative and Substring throws.
            value = DeviceName.Substring(NameFirst + 1, NameEnd - NameFirst - 1);
            return value;
        }
    }
}
