/*
 * Gathers operating-system details for the current machine and derives an identifier from the
 * motherboard serial, which is also written to TokenHelper.SERIAL. When the serial is the value
 * listed as invalid, the first network adapter's MAC address is used instead. The result is then
 * trimmed, and some separator characters are rewritten as colons. On Windows, WMI queries refine
 * the edition and the logged-on user; elsewhere, or when a query fails, the values from
 * Environment and RuntimeInformation remain.
 */
using Hardware.Info;
using MonitoriaBase.Model.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;

namespace MonitoriaBase.Model.HardwareConf
{
    public class OperatingSystemInfo
    {
        public string MotherBoardSerial { get; set; }
        public string SystemFamily { get; set; }
        public string CaptionSO { get; set; }
        public string VersionSO { get; set; }
        public int BuildNumberSO { get; set; }
        public string UserNameSO { get; set; }
        public string RootDrive { get; set; }
        public string ServicePack { get; set; }
        public string Edition { get; set; }

        public OperatingSystemInfo() { }

        public OperatingSystemInfo(Hardware.Info.HardwareInfo hInf)
        {
            var changes = new List<string>();
            changes.Add("/");
            changes.Add("\\");
            changes.Add("&");
            changes.Add("?");
            changes.Add(".");

            List<string> invalidMB = new();
            invalidMB.Add("Default string".ToUpper());

            MotherBoardSerial = hInf?.MotherboardList.ElementAtOrDefault(0)?.SerialNumber;
            // The comparison is done in upper case, so any casing of "Default string" triggers the
            // fallback, while a null serial does not.
            if (invalidMB.Contains(MotherBoardSerial?.ToUpper()))
            {
                MotherBoardSerial = hInf?.NetworkAdapterList?.ElementAtOrDefault(0)?.MACAddress;
            }
     

            MotherBoardSerial = MotherBoardSerial?.Trim() ?? "";
            // Each pass replaces one character with ':' and then drops a single leading ':', and
            // that check runs on every pass. For example, "/AB.1" becomes ":AB.1", then "AB.1",
            // and finally "AB:1".
            foreach (var change in changes)
            {
                if (MotherBoardSerial.Contains(change))
                {
                    MotherBoardSerial = MotherBoardSerial.Replace(change, ":");
                }

                if (MotherBoardSerial.Length > 0 && MotherBoardSerial[0] == ':')
                {

                    MotherBoardSerial = MotherBoardSerial.Substring(1);
                }
            }

            Edition = "";

            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {

                    using (var s = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
                    {
                        var coll = s.Get();
                        if (coll != null)
                        {
                            // When several objects come back, the last one sets Edition.
                            foreach (ManagementObject os in coll)
                            {
                                Edition = os["Caption"].ToString() + " - " + os["OSArchitecture"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            TokenHelper.SERIAL = MotherBoardSerial;
            CaptionSO = RuntimeInformation.OSDescription;
            VersionSO = Environment.OSVersion.Version.ToString();
            ServicePack = Environment.OSVersion.ServicePack;
            SystemFamily = Environment.MachineName;
            UserNameSO = Environment.UserName != null ? Environment.UserName.Replace("$", "") : "";

            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // The WMI user name replaces the Environment value. If the query fails or
                    // returns nothing, First throws and the earlier value remains.
                    ManagementObjectCollection coll = new ManagementObjectSearcher("SELECT UserName FROM Win32_ComputerSystem").Get();
                    UserNameSO = (string)coll.Cast<ManagementBaseObject>().First()["UserName"];
                }
            }
            catch (Exception) { }

            BuildNumberSO = Environment.OSVersion.Version.Build;
            // Keeps only the first character of the system directory's root, e.g. C:\ gives C.
            RootDrive = Path.GetPathRoot(Environment.SystemDirectory)?.Substring(0, 1);
        }
    }
}
