/*
 * Tests the configuration models, the hardware snapshot update, the spreadsheet row classes and
 * configuration equality. A JSON sample is read into both LocalConfigInfo and
 * LocalConfigInternalInfo. ComplementData then runs on each, and the test checks the values it
 * fills in from the executables on disk. The later tests build HardwareInfo objects and pass them,
 * with one hardware or module part, to the row constructors. They also check what UpdateDateTo
 * keeps from the stored object and that ConfigurationDTO.Equals compares its last argument.
 */
using MonitoriaBase.Model.Configuration;
using MonitoriaBase.Model.Consulta.Excel;
using MonitoriaBase.Model.HardwareConf;
using MonitoriaBase.Model.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Xunit;

namespace MonitoriaBase.Model.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// "EXEC" marks every place where a real file path is put in before reading. The PDV entry
        /// keeps a path that points to no file.
        /// </summary>
        const string Json = @"{
  ""Empresa"": { ""CNPJ"": 12345678000199 },
  ""AplicacaoRetaguarda"": [ { ""IDAplicacao"": ""RET"", ""PathExec"": ""EXEC"", ""VersaoApp"": ""1.2"", ""SGBD"": ""Firebird"", ""TamanhoBD"": ""1572864"",
    ""Licenca"": { ""Texto"": ""LIC-1"" },
    ""Modulos"": [ { ""IDModulo"": ""MOD"", ""PathExec"": ""EXEC"" } ] } ],
  ""AplicacaoPDV"": [ { ""IDBackOffice"": ""BO"", ""PathExec"": ""/nao/existe"",
    ""Modulos"": [ { ""IDModulo"": ""PDVMOD"", ""PathExec"": ""EXEC"" } ] } ],
  ""Monitoria"": { ""Versao"": ""2.0.0.0"" }
}";

        [Fact]
        public void LocalConfigurationIsReadAndComplemented()
        {
            // The temp file holds the five bytes "12345", so the test expects ExecLength to be 5
            // for each entry that points at it.
            var exec = Path.GetTempFileName();
            File.WriteAllText(exec, "12345");
            // Replace swaps every "EXEC", so the back-office app, its module and the PDV module
            // all point at the same temp file.
            var json = Json.Replace("EXEC", exec);
            try
            {
                var config = JsonConvert.DeserializeObject<LocalConfigInfo>(json);
                var internalConfig = JsonConvert.DeserializeObject<LocalConfigInternalInfo>(json);
                Assert.Equal(12345678000199, config.Company.Cnpj);
                Assert.Equal("2.0.0.0", internalConfig.Monitor.Version);

                // dynamic lets the same checks run on both config types, since the loop body only
                // needs members with matching names.
                foreach (dynamic c in new object[] { config, internalConfig })
                {
                    c.ComplementData();
                    // The back-office list has an entry, so AppType is BackOffice even though the
                    // PDV list is also filled.
                    Assert.Equal(EAppType.BackOffice, (EAppType)c.AppType);
                    LocalModuleExternalInfo backOffice = c.BackOffice[0], pdv = c.PDV[0];
                    Assert.Equal("LIC-1", backOffice.License.Text);
                    Assert.Equal("Firebird", backOffice.DataBase);
                    Assert.Equal(5, backOffice.ExecLength);
                    // ExecDate is checked against the file's UTC last-write time, not local time.
                    Assert.Equal(File.GetLastWriteTimeUtc(exec), backOffice.ExecDate);
                    Assert.Equal(5, backOffice.Modules[0].ExecLength);
                    Assert.Equal("MOD", backOffice.Modules[0].IdApplication);
                    // The test expects zero for the PDV entry and for its module, even though that
                    // module's path was set to the real five-byte file.
                    Assert.Equal(0, pdv.ExecLength);
                    Assert.Equal(0, pdv.Modules[0].ExecLength);
                }
            }
            finally { File.Delete(exec); }

            // The collection initializer calls Add on the existing PDV list, so PDV must already
            // be created when the object is constructed. With only PDV filled the type is PDV, and
            // with both lists null it is NONE.
            Assert.Equal(EAppType.PDV, new LocalConfigInfo { BackOffice = null, PDV = { new() } }.AppType);
            Assert.Equal(EAppType.NONE, new LocalConfigInfo { BackOffice = null, PDV = null }.AppType);
            Assert.Equal(EAppType.PDV, new LocalConfigInternalInfo { BackOffice = null, PDV = { new() } }.AppType);
            Assert.Equal(EAppType.NONE, new LocalConfigInternalInfo { BackOffice = null, PDV = null }.AppType);
            // JSON gives the same result: one empty PDV object yields PDV, and an empty document
            // yields NONE.
            Assert.Equal(EAppType.PDV, JsonConvert.DeserializeObject<LocalConfigInfo>(@"{ ""AplicacaoPDV"": [ {} ] }").AppType);
            Assert.Equal(EAppType.NONE, JsonConvert.DeserializeObject<LocalConfigInfo>("{}").AppType);
            Assert.Equal(EAppType.PDV, JsonConvert.DeserializeObject<LocalConfigInternalInfo>(@"{ ""AplicacaoPDV"": [ {} ] }").AppType);
            Assert.Equal(EAppType.NONE, JsonConvert.DeserializeObject<LocalConfigInternalInfo>("{}").AppType);
        }

        [Fact]
        public void StoredSnapshotTakesTheNewOneAndKeepsItsUF()
        {
            // Only UFId is set here, so the test can tell which values come from the entry and
            // which are kept.
            var stored = new HardwareInfo { UFId = UFs.SP };
            var entry = new HardwareInfo { Cpus = new List<CpuInfo> { new CpuInfo() }, ConfigInfo = new LocalConfigInternalInfo(), OperatingSystem = new OperatingSystemInfo() };

            // The entry's UFId is still the default (NONE, value 0), so stored keeps SP. The lists
            // and objects are taken by reference, as the Assert.Same checks show.
            stored.UpdateDateTo(entry);
            Assert.Equal(UFs.SP, stored.UFId);
            Assert.Same(entry.Cpus, stored.Cpus);
            Assert.Same(entry.ConfigInfo, stored.ConfigInfo);
            Assert.Same(entry.OperatingSystem, stored.OperatingSystem);

            // Once the entry has a UF of its own, it replaces the stored one.
            entry.UFId = UFs.RJ;
            stored.UpdateDateTo(entry);
            Assert.Equal(UFs.RJ, stored.UFId);
        }

        [Fact]
        public void SpreadsheetRowsAreMadeFromTheSnapshot()
        {
            var culture = CultureInfo.CurrentCulture;
            // The invariant culture fixes the decimal point and the date layout checked below. The
            // finally block restores the caller's culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var hinfo = new HardwareInfo { HardwareId = Guid.NewGuid(), OperatingSystem = new OperatingSystemInfo { SystemFamily = "CAIXA01", CaptionSO = "Linux", RootDrive = "C" } };
                var app = new LocalModuleInfo { IdBackOffice = "BO", DataBaseSize = "1572864", ExecDate = new DateTime(2026, 1, 2, 3, 4, 5), License = new LicenceModuleInfo { Text = "LIC" } };

                var aplication = new AplicationEx(hinfo, app);
                Assert.Equal(hinfo.HardwareId, aplication.HardwareId);
                Assert.Equal("CAIXA01", aplication.SystemFamily);
                Assert.Equal("BO", aplication.NomeProduto);
                Assert.Equal("LIC", aplication.License);
                // The size is given in bytes and shown in MB with two decimals: 1572864 / 1048576
                // = 1.5, shown as "1.50".
                Assert.Equal("1.50", aplication.DataBaseSize);
                // ExecDate is written day first with a 24-hour time: 2 January 03:04:05 becomes
                // "02/01/2026 03:04:05".
                Assert.Equal("02/01/2026 03:04:05", aplication.ExecDate);
                // Once IdApp is set, it takes precedence over IdBackOffice for NomeProduto.
                app.IdApp = "APP";
                Assert.Equal("APP", new AplicationEx(hinfo, app).NomeProduto);
                // A size that is not a number gives a null DataBaseSize, and an ExecDate that was
                // never set gives null.
                var empty = new AplicationEx(hinfo, new LocalModuleInfo { DataBaseSize = "grande" });
                Assert.Null(empty.DataBaseSize);
                Assert.Null(empty.ExecDate);

                // The third argument is the parent, and its IdModule becomes NomeProduto. 2097152
                // bytes is 2 MB, shown as "2.00".
                var modulo = new ModuloEx(hinfo, new LocalModuleInfo { IdModule = "MOD", DataBaseSize = "2097152", ExecDate = new DateTime(2026, 1, 2, 3, 4, 5) }, new LocalModuleInfo { IdModule = "PAI" });
                Assert.Equal("PAI", modulo.NomeProduto);
                Assert.Equal("MOD", modulo.IdModule);
                Assert.Equal("2.00", modulo.DataBaseSize);
                Assert.Equal("02/01/2026 03:04:05", modulo.ExecDate);
                // The parent has no id, so NomeProduto falls back to the module's own IdApp.
                var emptyModulo = new ModuloEx(hinfo, new LocalModuleInfo { IdApp = "APP", DataBaseSize = "x" }, new LocalModuleInfo());
                Assert.Equal("APP", emptyModulo.NomeProduto);
                Assert.Null(emptyModulo.DataBaseSize);
                Assert.Null(emptyModulo.ExecDate);

                // HardwareEx takes CaptionSO and RootDrive from the snapshot's operating system
                // and Name and NumberOfCores from the CPU.
                var hardware = new HardwareEx(hinfo, new CpuInfo { Name = "i5", NumberOfCores = 4 });
                Assert.Equal(("Linux", "C", "i5", 4u), (hardware.CaptionSO, hardware.RootDrive, hardware.Name, hardware.NumberOfCores));
                // HDEx flattens one drive, partition and volume into a single row, taking one
                // field from each level.
                var hd = new HDEx(hinfo, new HardDriverInfo { Size = 500 }, new HardDrivePartitionInfo { Size = 400 }, new HardDrivePartitionsVolumeInfo { DriveLetter = "C", FreeSpace = 100 });
                Assert.Equal((500ul, 400ul, "C", 100ul), (hd.Size, hd.SizePartition, hd.DriveLetter, hd.FreeSpace));
                var memory = new MemoryEx(hinfo, new MemoryInfo { Manufacturer = "Kingston", TotalVisibleMemorySize = 8, Speed = 2666 });
                Assert.Equal(("Kingston", 8ul, (uint?)2666), (memory.Manufacturer, memory.TotalVisibleMemorySize, memory.Speed));
                // The boolean IsInUse is turned into the Portuguese text "Sim" or "Não".
                Assert.Equal("Sim", new NetworkEx(hinfo, new NetworkAdapterInfo { IsInUse = true, MACAddress = "M" }).IsInUse);
                Assert.Equal("Não", new NetworkEx(hinfo, new NetworkAdapterInfo()).IsInUse);
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void ConfigurationCompareSeesEachValue()
        {
            // Equals compares the values one by one, so changing only the seventh argument makes
            // the two objects unequal.
            var config = new ConfigurationDTO("a", "b", "c", "d", "1", "2", ".txt");
            Assert.True(config.Equals(new ConfigurationDTO("a", "b", "c", "d", "1", "2", ".txt")));
            Assert.False(config.Equals(new ConfigurationDTO("a", "b", "c", "d", "1", "2", ".zip")));
        }
    }
}
