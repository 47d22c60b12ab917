/*
 * Copies one Hardware.Info network adapter's maker, MAC address and description, then marks it in
 * use when a live system interface matches it.
 */
using Hardware.Info;
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace MonitoriaBase.Model.HardwareConf
{
    public class NetworkAdapterInfo
    {
        public Guid NetworkAdapterInfoId { get; set; }

        public string Manufacturer { get; set; }
        public string MACAddress { get; set; }

        public string Description { get; set; }

        public bool IsInUse { get; set; }

        public NetworkAdapterInfo() { }

        public NetworkAdapterInfo(NetworkAdapter netAdapt)
        {
            Description = netAdapt.Description;
            Manufacturer = netAdapt.Manufacturer;
            MACAddress = netAdapt.MACAddress;

			try
            {
                // A match needs an interface that is up, is neither loopback nor tunnel, has a
                // name not starting with "vEthernet", and has a description equal to the adapter's
                // when case is ignored. No match, or any exception while checking, leaves IsInUse
                // false.
                var valid = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(x =>
                                 x.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                  && x.NetworkInterfaceType != NetworkInterfaceType.Tunnel
                                  && x.OperationalStatus == OperationalStatus.Up
                                  && x.Description.ToLower() == Description.ToLower()
                                  && !x.Name.StartsWith("vEthernet"));

                if (valid == null)
                    return;

                IsInUse = true;
            }
            catch { }
        }
    }
}
