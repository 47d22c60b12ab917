/*
 * Stores a physical drive's caption, serial, size and model from a Hardware.Info Drive, and wraps
 * every entry of its PartitionList in a HardDrivePartitionInfo, keeping their order.
 */
using Hardware.Info;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MonitoriaBase.Model.HardwareConf
{
    public class HardDriverInfo
    {
        public Guid HardDriverInfoId { get; set; }

        public ulong Size { get; set; }
        public string Description { get; set; }
        public string VolumeSerialNumber { get; set; }
        public string Model { get; set; }
        public List<HardDrivePartitionInfo> ListDiskPartition { get; set; }

        /// <summary>
        /// With this constructor ListDiskPartition stays null, not an empty list.
        /// </summary>
        public HardDriverInfo() { }

        public HardDriverInfo(Drive drive)
        {
            Description = drive.Caption;
            VolumeSerialNumber = drive.SerialNumber;
            Size = drive.Size;
            Model = drive.Model;
            ListDiskPartition = drive.PartitionList.Select(x => new HardDrivePartitionInfo(x)).ToList();
        }
    }
}
