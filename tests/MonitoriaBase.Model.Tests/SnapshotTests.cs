/*
 * Builds the model types from Hardware.Info objects. It checks how the motherboard serial is
 * cleaned up, and that building OperatingSystemInfo also sets the static TokenHelper.SERIAL. It
 * then puts a whole snapshot into OutputModel, serializes it with Json.NET and checks the property
 * names and nesting.
 */
using Hardware.Info;
using MonitoriaBase.Model.HardwareConf;
using MonitoriaBase.Model.Helpers;
using MonitoriaBase.Model.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Xunit;

namespace MonitoriaBase.Model.Tests
{
    /// <summary>
    /// xUnit runs test classes in the same collection one after another. HttpRepositoryTests also
    /// writes TokenHelper.SERIAL, so sharing the collection keeps the two classes from overwriting
    /// each other's value.
    /// </summary>
    [Collection("TokenHelper")]
    public class SnapshotTests
    {
        [Fact]
        public void OutputModelHoldsTheConvertedHardware()
        {
            // The Hardware.Info.HardwareInfo name is written out in full because HardwareConf has
            // its own HardwareInfo type.
            var hInf = new Hardware.Info.HardwareInfo
            {
                MotherboardList = new() { new Motherboard { SerialNumber = " /AB.C&D? " } },
                NetworkAdapterList = new() { new NetworkAdapter { Description = "lo", Manufacturer = "Linux", MACAddress = "00:11:22:33:44:55" } },
                MemoryStatus = new MemoryStatus { TotalPhysical = 8589934592 },
                MemoryList = new() { new Memory { Manufacturer = "Kingston", Speed = 2666 } },
            };
            // The expected value shows the cleanup: " /AB.C&D? " is trimmed, "/" is removed and
            // ".", "&" and "?" each become ":", giving "AB:C:D:".
            var operatingSystem = new OperatingSystemInfo(hInf);
            Assert.Equal("AB:C:D:", operatingSystem.MotherBoardSerial);
            // The constructor also writes the cleaned serial to the static TokenHelper.SERIAL.
            Assert.Equal("AB:C:D:", TokenHelper.SERIAL);

            var drive = new Drive { Caption = "Disco", SerialNumber = "S1", Size = 500, Model = "SSD" };
            drive.PartitionList.Add(new Partition { Size = 400, VolumeList = new() { new Volume { Size = 400, FreeSpace = 100, FileSystem = "ext4", Caption = "/", Description = "raiz" } } });
            // MemoryInfo(hInf, 5) points past the single memory module. The test expects that
            // entry to still carry TotalPhysical from MemoryStatus, with a null Manufacturer.
            var output = new OutputModel(new LocalConfigInfo(), operatingSystem,
                new List<CpuInfo> { new CpuInfo(new CPU { Manufacturer = "Intel", Name = "i5", Description = "x64", NumberOfCores = 4 }) },
                new List<HardDriverInfo> { new HardDriverInfo(drive) },
                new List<MemoryInfo> { new MemoryInfo(hInf, 0), new MemoryInfo(hInf, 5) },
                new List<NetworkAdapterInfo> { new NetworkAdapterInfo(hInf.NetworkAdapterList[0]) });

            // The output is serialized and parsed again, so the checks below use the JSON property
            // names rather than the C# members.
            var json = JObject.Parse(JsonConvert.SerializeObject(output));
            Assert.Equal("AB:C:D:", (string)json["OperatingSystem"]["MotherBoardSerial"]);
            Assert.Equal(4, (int)json["Cpus"][0]["NumberOfCores"]);
            Assert.Equal("SSD", (string)json["HardDrivers"][0]["Model"]);
            Assert.Equal("ext4", (string)json["HardDrivers"][0]["ListDiskPartition"][0]["ListDiskPartitionsVolume"][0]["FileSystem"]);
            // The volume's Caption "/" is written out as DriveLetter.
            Assert.Equal("/", (string)json["HardDrivers"][0]["ListDiskPartition"][0]["ListDiskPartitionsVolume"][0]["DriveLetter"]);
            Assert.Equal("Kingston", (string)json["Memories"][0]["Manufacturer"]);
            Assert.Equal(2666, (int)json["Memories"][0]["Speed"]);
            Assert.Equal(8589934592, (long)json["Memories"][1]["TotalVisibleMemorySize"]);
            Assert.Equal(JTokenType.Null, json["Memories"][1]["Manufacturer"].Type);
            Assert.Equal("00:11:22:33:44:55", (string)json["NetworkAdapters"][0]["MACAddress"]);
            // The adapter carries no in-use flag, so IsInUse is false.
            Assert.False((bool)json["NetworkAdapters"][0]["IsInUse"]);
        }

        [Fact]
        public void DefaultMotherboardSerialIsReplacedByTheFirstMac()
        {
            // The motherboard serial is the placeholder "Default string", so the code is expected
            // to use the first adapter's MAC instead.
            var hInf = new Hardware.Info.HardwareInfo
            {
                MotherboardList = new() { new Motherboard { SerialNumber = "Default string" } },
                NetworkAdapterList = new() { new NetworkAdapter { MACAddress = "001122334455" } },
            };

            Assert.Equal("001122334455", new OperatingSystemInfo(hInf).MotherBoardSerial);
            Assert.Equal("001122334455", TokenHelper.SERIAL);
        }
    }
}
