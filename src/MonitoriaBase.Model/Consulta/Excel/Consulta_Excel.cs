/*
 * Flattened row types for spreadsheet export. Each constructor copies the machine's HardwareId and
 * SystemFamily from a HardwareInfo and then the fields of one component, so every row can be tied
 * back to its machine. AplicationEx also turns raw values into display text: execution dates
 * become formatted strings, and database size is scaled and rounded. HDEx merges a drive, a
 * partition and a volume into one row. No constructor checks its arguments for null, and each one
 * reads hinfo.OperatingSystem.
 */
using System;

namespace MonitoriaBase.Model.Consulta.Excel
{
	public class AplicationEx
    {
        public AplicationEx(HardwareInfo hinfo, HardwareConf.LocalModuleInfo localModuleInfo)
        {
            HardwareId = hinfo.HardwareId;
            SystemFamily = hinfo.OperatingSystem.SystemFamily;
            // The product name prefers IdApp and falls back to IdBackOffice when IdApp is null or
            // empty; both ids are still kept separately below.
            NomeProduto = !string.IsNullOrEmpty(localModuleInfo.IdApp) ? localModuleInfo.IdApp : localModuleInfo.IdBackOffice;
            IdApp = localModuleInfo.IdApp;
            IdBackOffice = localModuleInfo.IdBackOffice;

            // License stays null when the module has no licence object.
            if (localModuleInfo.License != null)
            {
                License = localModuleInfo.License.Text;
            }

            ExecPath = localModuleInfo.ExecPath;
            // DateTime.MinValue is what ExecDate holds when nothing filled it; for instance,
            // LocalConfigInfo.UpdateComplement skips modules whose executable is missing. Such
            // rows leave ExecDate null instead of showing year 1. The '/' and ':' in the format
            // are culture-dependent separators, and the value is formatted as stored, so a UTC
            // time stays UTC.
            if (localModuleInfo.ExecDate != DateTime.MinValue)
            {
                ExecDate = localModuleInfo.ExecDate.ToString("dd/MM/yyyy HH:mm:ss");
            }

            AppVer = localModuleInfo.AppVer;

            DataBase = localModuleInfo.DataBase;
            DataBaseVer = localModuleInfo.DataBaseVer;
            DataBaseServer = localModuleInfo.DataBaseServer;
            DataBaseName = localModuleInfo.DataBaseName;
            // DataBaseSize is kept only when the text parses as a number under the current
            // culture; otherwise it stays null. The value is divided by 1024 twice and formatted
            // with "F", e.g. 52428800 becomes 50 and shows as 50.00, using the current culture's
            // decimal separator and digit count.
            if (double.TryParse(localModuleInfo.DataBaseSize, out double size))
            {
                size = size / 1024 / 1024;
                DataBaseSize = size.ToString("F");
            }
        }

        public Guid HardwareId { get; set; }
        public string SystemFamily { get; set; }
        public string NomeProduto { get; set; }
        public string IdApp { get; set; }
        public string IdBackOffice { get; set; }
        public string License { get; set; }
        public string ExecPath { get; set; }
        public string ExecDate { get; set; }
        public string AppVer { get; set; }
        public string DataBase { get; set; }
        public string DataBaseVer { get; set; }
        public string DataBaseServer { get; set; }
        public string DataBaseName { get; set; }
        public string DataBaseSize { get; set; }
    }

    public class HardwareEx
    {
        public HardwareEx(HardwareInfo hinfo, HardwareConf.CpuInfo cpuInfo)
        {
            HardwareId = hinfo.HardwareId;
            SystemFamily = hinfo.OperatingSystem.SystemFamily;
            CaptionSO = hinfo.OperatingSystem.CaptionSO;
            VersionSO = hinfo.OperatingSystem.VersionSO;
            BuildNumberSO = hinfo.OperatingSystem.BuildNumberSO;
            UserNameSO = hinfo.OperatingSystem.UserNameSO;
            RootDrive = hinfo.OperatingSystem.RootDrive;
            Manufacturer = cpuInfo.Manufacturer;
            Name = cpuInfo.Name;
            Description = cpuInfo.Description;
            NumberOfCores = cpuInfo.NumberOfCores;
        }
        public Guid HardwareId { get; set; }
        public string SystemFamily { get; set; }
        public string CaptionSO { get; set; }
        public string VersionSO { get; set; }
        public int BuildNumberSO { get; set; }
        public string UserNameSO { get; set; }
        public string RootDrive { get; set; }
        public string Manufacturer { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public uint NumberOfCores { get; set; }
    }

    public class HDEx
    {
        /// <summary>
        /// Total Size comes from the drive, SizePartition from the partition, and letter, file
        /// system and FreeSpace from the volume, so each size in the row comes from a different
        /// level.
        /// </summary>
        public HDEx(HardwareInfo hinfo, HardwareConf.HardDriverInfo hardDriverInfo, HardwareConf.HardDrivePartitionInfo hardDrivePartitionInfo, HardwareConf.HardDrivePartitionsVolumeInfo hardDrivePartitionsVolumeInfo)
        {
            HardwareId = hinfo.HardwareId;
            SystemFamily = hinfo.OperatingSystem.SystemFamily;
            Description = hardDriverInfo.Description;
            VolumeSerialNumber = hardDriverInfo.VolumeSerialNumber;
            Size = hardDriverInfo.Size;

            DriveLetter = hardDrivePartitionsVolumeInfo.DriveLetter;
            DescriptionVolumeInfo = hardDrivePartitionsVolumeInfo.Description;
            FileSystem = hardDrivePartitionsVolumeInfo.FileSystem;
            SizePartition = hardDrivePartitionInfo.Size;
            FreeSpace = hardDrivePartitionsVolumeInfo.FreeSpace;
        }
        public Guid HardwareId { get; set; }
        public string SystemFamily { get; set; }
        public string Description { get; set; }
        public string VolumeSerialNumber { get; set; }
        public ulong Size { get; set; }
        public string DriveLetter { get; set; }
        public string DescriptionVolumeInfo { get; set; }
        public string FileSystem { get; set; }
        public ulong SizePartition { get; set; }
        public ulong FreeSpace { get; set; }
    }

    public class MemoryEx
    {
        /// <summary>
        /// TotalUsedMemorySize is copied from MemoryInfo, where it is the private memory of the
        /// process that built it, not the machine's used RAM. Speed stays nullable.
        /// </summary>
        public MemoryEx(HardwareInfo hinfo, HardwareConf.MemoryInfo memoryInfo)
        {
            HardwareId = hinfo.HardwareId;
            SystemFamily = hinfo.OperatingSystem.SystemFamily;
            Manufacturer = memoryInfo.Manufacturer;
            TotalVisibleMemorySize = memoryInfo.TotalVisibleMemorySize;
            TotalUsedMemorySize = memoryInfo.TotalUsedMemorySize;
            Speed = memoryInfo.Speed;
        }
        public Guid HardwareId { get; set; }
        public string SystemFamily { get; set; }
        public string Manufacturer { get; set; }
        public ulong TotalVisibleMemorySize { get; set; }
        public long TotalUsedMemorySize { get; set; }
        public uint? Speed { get; set; }
    }
}
