/*
 * Reads a LocalConfigInfo from the JSON file named by the first argument and fills
 * Hardware.Info-shaped holders from .NET runtime APIs instead of a hardware query. The data comes
 * from GC memory info, network interfaces and ready drives. These are wrapped into MonitoriaBase
 * info objects and an OutputModel, which is printed as indented JSON. Last, it stores an encrypted
 * current-time token in TokenHelper and prints it with the serial.
 */
using Hardware.Info;
using MonitoriaBase.Model.HardwareConf;
using MonitoriaBase.Model.Helpers;
using MonitoriaBase.Model.Model;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

// O papel do agente: lê a configuração local e o hardware da máquina e monta o snapshot.
var configInfo = JsonConvert.DeserializeObject<LocalConfigInfo>(File.ReadAllText(args[0]));
configInfo.ComplementData();

var hInf = new Hardware.Info.HardwareInfo();
// This is the memory limit the GC sees for the process, which a container limit can make lower
// than the installed RAM.
hInf.MemoryStatus.TotalPhysical = (ulong)GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
hInf.NetworkAdapterList = NetworkInterface.GetAllNetworkInterfaces()
    .Select(x => new NetworkAdapter { Description = x.Description, MACAddress = x.GetPhysicalAddress().ToString() })
    .ToList();
// Drives that are not ready are skipped because TotalSize throws for them. Each drive becomes one
// partition holding one volume of the same size. The query is lazy and only runs when the output
// is built.
var drives = DriveInfo.GetDrives().Where(x => x.IsReady).Select(x => new Drive
{
    Caption = x.Name,
    Size = (ulong)x.TotalSize,
    PartitionList = new()
    {
        new Partition
        {
            Size = (ulong)x.TotalSize,
            VolumeList = new() { new Volume { Caption = x.Name, Size = (ulong)x.TotalSize, FreeSpace = (ulong)x.AvailableFreeSpace, FileSystem = x.DriveFormat } }
        }
    }
});

var output = new OutputModel(configInfo,
    new OperatingSystemInfo(hInf),
    new() { new CpuInfo(new CPU { NumberOfCores = (uint)Environment.ProcessorCount }) },
    drives.Select(x => new HardDriverInfo(x)).ToList(),
    new() { new MemoryInfo(hInf, 0) },
    hInf.NetworkAdapterList.Select(x => new NetworkAdapterInfo(x)).ToList());
Console.WriteLine(JsonConvert.SerializeObject(output, Formatting.Indented));

TokenHelper.TOKEN = DateTime.Now.ToString(CryptographyHelper.DATE_FORMAT).Encrypt();
Console.WriteLine($"TK: {TokenHelper.TOKEN}");
Console.WriteLine($"SR: {TokenHelper.SERIAL}");
