// Stand-in for the Hardware.Info package, which NuGet here does not serve.
// Only the members that MonitoriaBase.Model reads: plain data holders that the caller fills.
using System.Collections.Generic;

namespace Hardware.Info
{
    public class HardwareInfo
    {
        public List<Motherboard> MotherboardList { get; set; } = new();
        /// <summary>
        /// This setter is public in the stub, so the caller can replace the list; in Hardware.Info
        /// it is private.
        /// </summary>
        public List<NetworkAdapter> NetworkAdapterList { get; set; } = new();
        public MemoryStatus MemoryStatus { get; set; } = new();
        public List<Memory> MemoryList { get; set; } = new();
    }

    public class Motherboard
    {
        public string SerialNumber { get; set; }
    }

    public class NetworkAdapter
    {
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public string MACAddress { get; set; }
    }

    public class MemoryStatus
    {
        public ulong TotalPhysical { get; set; }
    }

    public class Memory
    {
        public string Manufacturer { get; set; }
        public uint Speed { get; set; }
    }

    public class CPU
    {
        public string Manufacturer { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public uint NumberOfCores { get; set; }
    }

    public class Drive
    {
        public string Caption { get; set; }
        public string SerialNumber { get; set; }
        public ulong Size { get; set; }
        public string Model { get; set; }
        public List<Partition> PartitionList { get; set; } = new();
    }

    public class Partition
    {
        public ulong Size { get; set; }
        public List<Volume> VolumeList { get; set; } = new();
    }

    public class Volume
    {
        public ulong Size { get; set; }
        public string FileSystem { get; set; }
        public string Caption { get; set; }
        public ulong FreeSpace { get; set; }
        public string Description { get; set; }
    }
}
