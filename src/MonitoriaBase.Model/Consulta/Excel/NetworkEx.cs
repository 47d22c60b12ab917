/*
 * Copies one network adapter, with its machine's hardware id and system family, into a flat row of
 * strings.
 */
using MonitoriaBase.Model.HardwareConf;

namespace MonitoriaBase.Model.Consulta.Excel
{
    public class NetworkEx
    {
        public NetworkEx(HardwareInfo hinfo, NetworkAdapterInfo networkAdapterInfo)
        {
            HardwareId = hinfo.HardwareId;
            SystemFamily = hinfo.OperatingSystem.SystemFamily;
            Manufacturer = networkAdapterInfo.Manufacturer;
            MACAddress = networkAdapterInfo.MACAddress;
            Description = networkAdapterInfo.Description;
            // The boolean becomes the Portuguese text "Sim" (yes) or "Não" (no) rather than
            // true/false.
            IsInUse = networkAdapterInfo.IsInUse ? "Sim" : "Não";
        }

        public System.Guid HardwareId { get; set; }
        public string SystemFamily { get; set; }
        public string Manufacturer { get; set; }
        public string MACAddress { get; set; }
        public string Description { get; set; }
        public string IsInUse { get; set; }
    }

}
