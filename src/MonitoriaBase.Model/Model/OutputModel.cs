/*
 * Hardware report payload: operating system, processors, drives, memory, network adapters and a
 * LocalConfigInfo. It holds the same set HardwareInfo stores, but with a different config type and
 * no identifiers or dates.
 */
using MonitoriaBase.Model.HardwareConf;

namespace MonitoriaBase.Model.Model
{
    public class OutputModel
    {
        public OutputModel() { }
        /// <summary>
        /// Assigns each argument to its matching property by reference, so later changes to the
        /// passed lists show here. The operatingSystems argument becomes OperatingSystem.
        /// </summary>
        public OutputModel(LocalConfigInfo configInfo, OperatingSystemInfo operatingSystems, System.Collections.Generic.List<CpuInfo> cpus, System.Collections.Generic.List<HardDriverInfo> hardDrivers, System.Collections.Generic.List<MemoryInfo> memories, System.Collections.Generic.List<NetworkAdapterInfo> networkAdapters)
        {
            OperatingSystem = operatingSystems;
            Cpus = cpus;
            HardDrivers = hardDrivers;
            Memories = memories;
            NetworkAdapters = networkAdapters;
            ConfigInfo = configInfo;
        }

        public LocalConfigInfo ConfigInfo { get; set; }
        public OperatingSystemInfo OperatingSystem { get; set; }
        public System.Collections.Generic.List<CpuInfo> Cpus { get; set; }
        public System.Collections.Generic.List<HardDriverInfo> HardDrivers { get; set; }
        public System.Collections.Generic.List<MemoryInfo> Memories { get; set; }
        public System.Collections.Generic.List<NetworkAdapterInfo> NetworkAdapters { get; set; }
    }
}
