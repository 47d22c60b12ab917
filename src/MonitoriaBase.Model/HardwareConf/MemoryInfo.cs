/*
 * Records total physical memory from Hardware.Info, plus the maker and speed of one memory module
 * chosen by index.
 */
using Hardware.Info;
using System;
using System.Diagnostics;
using System.Linq;

namespace MonitoriaBase.Model.HardwareConf
{
    public class MemoryInfo
    {
        public Guid MemoryInfoId { get; set; }

        public ulong TotalVisibleMemorySize { get; set; }

        public long TotalUsedMemorySize { get; set; }

        public string Manufacturer { get; set; }

        public uint? Speed { get; set; }

        public MemoryInfo() { }

        public MemoryInfo(Hardware.Info.HardwareInfo hInf, int index)
        {
            // TotalUsedMemorySize is the private memory of the current process, not the memory
            // used by the whole machine.
            using (Process proc = Process.GetCurrentProcess())
            {
                TotalUsedMemorySize = proc.PrivateMemorySize64;
            }
            TotalVisibleMemorySize = hInf.MemoryStatus.TotalPhysical;

            // An index beyond MemoryList leaves Manufacturer and Speed null.
            var memory = hInf.MemoryList.ElementAtOrDefault(index);
            if (memory == null) return;
            Manufacturer = memory.Manufacturer;
            Speed = memory.Speed;
        }
    }
}
