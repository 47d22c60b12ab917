/*
 * Holds a snapshot of one disk partition, built from a Hardware.Info Partition: its size and its
 * volumes.
 */
using Hardware.Info;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MonitoriaBase.Model.HardwareConf
{
    public class HardDrivePartitionInfo
    {
        public Guid HardDrivePartitionInfoId { get; set; }
        public ulong Size { get; set; }
        public List<HardDrivePartitionsVolumeInfo> ListDiskPartitionsVolume { get; set; }
        public HardDrivePartitionInfo() { }

        public HardDrivePartitionInfo(Partition partition)
        {
            Size = partition.Size;
            // Each volume in the partition's VolumeList becomes one HardDrivePartitionsVolumeInfo,
            // in the same order. ToList materializes them at once, so the object does not keep a
            // lazy query over the source partition.
            ListDiskPartitionsVolume = partition.VolumeList
                .Select(x => new HardDrivePartitionsVolumeInfo(x))
                .ToList();
        }
    }
}
