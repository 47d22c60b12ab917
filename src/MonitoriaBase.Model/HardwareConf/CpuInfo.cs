/*
 * Holds one processor's manufacturer, description, name and core count.
 */
using System;

namespace MonitoriaBase.Model.HardwareConf
{
    public class CpuInfo
    {
        public Guid CpuInfoId { get; set; }
        public string Manufacturer { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public uint NumberOfCores { get; set; }
        public CpuInfo() { }
        /// <summary>
        /// Copies the four fields from a Hardware.Info CPU. CpuInfoId is not assigned here.
        /// </summary>
        public CpuInfo(Hardware.Info.CPU hInfo)
        {
            Manufacturer = hInfo.Manufacturer;
            Description = hInfo.Description;
            Name = hInfo.Name;
            NumberOfCores = hInfo.NumberOfCores;
        }
    }
}
