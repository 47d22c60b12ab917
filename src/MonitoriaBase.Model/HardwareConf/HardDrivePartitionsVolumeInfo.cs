/*
 * Holds one volume's letter, description, size, free space and file system, copied from a
 * Hardware.Info Volume; the parameterless constructor leaves everything at defaults.
 */
using Hardware.Info;
using System;

namespace MonitoriaBase.Model.HardwareConf
{
    public class HardDrivePartitionsVolumeInfo
    {
        public Guid HardDrivePartitionsVolumeInfoId { get; set; }

        public string DriveLetter { get; set; }
        public string Description { get; set; }
        public ulong Size { get; set; }
        public ulong FreeSpace { get; set; }
        public string FileSystem { get; set; }

        public HardDrivePartitionsVolumeInfo() { }

        /// <summary>
        /// DriveLetter is taken from the volume's Caption.
        /// </summary>
        public HardDrivePartitionsVolumeInfo(Volume volume)
        {
            Size = volume.Size;
            FileSystem = volume.FileSystem;
            DriveLetter = volume.Caption;
            FreeSpace = volume.FreeSpace;
            Description = volume.Description;
        }
    }
}
