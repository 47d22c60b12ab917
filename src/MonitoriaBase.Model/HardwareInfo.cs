/*
 * Stored hardware snapshot of one station: operating system, processors, drives, memory, network
 * adapters and local configuration, with a UF and lifecycle dates. UpdateDateTo moves a newer
 * snapshot's contents onto an existing document while keeping that document's identity.
 */
using MonitoriaBase.Model.HardwareConf;
using MonitoriaBase.Model.Helpers;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace MonitoriaBase.Model
{
    public class HardwareInfo
    {
        [BsonElement("_id")]
        public Guid HardwareId { get; set; }
        public Guid StationId { get; set; }
        public UFs? UFId { get; set; }
        public LocalConfigInternalInfo ConfigInfo { get; set; }
        public OperatingSystemInfo OperatingSystem { get; set; }
        public List<CpuInfo> Cpus { get; set; }
        public List<HardDriverInfo> HardDrivers { get; set; }
        public List<MemoryInfo> Memories { get; set; }
        public List<NetworkAdapterInfo> NetworkAdapters { get; set; }
        /// <summary>
        /// New objects start active unless the value is changed.
        /// </summary>
        public bool IsActive { get; set; } = true;
        public DateTime CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? DeleteDate { get; set; }

        /// <summary>
        /// Replaces the operating system, config and hardware lists with the entry's values, even
        /// when they are null. HardwareId, StationId, IsActive and the dates keep their values.
        /// </summary>
        public void UpdateDateTo(HardwareInfo entry)
        {
            OperatingSystem = entry.OperatingSystem;
            // UFId changes only when the entry carries a non-null, different value, so an entry
            // without a UF keeps the stored one.
            if (entry != null && entry.UFId != null && entry.UFId != UFId) UFId = entry.UFId;
            Cpus = entry.Cpus;
            HardDrivers = entry.HardDrivers;
            Memories = entry.Memories;
            NetworkAdapters = entry.NetworkAdapters;
            ConfigInfo = entry.ConfigInfo;
        }
    }
}
