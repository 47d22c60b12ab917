/*
 * Nullable-annotated settings tree: file size limits, accepted files, cron schedules, API base
 * URLs and a local input file name, all kept as strings.
 */
using System.Net.Http;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

#nullable enable

namespace MonitoriaBase.Model.Helpers
{
    public class AppConfigurations
    {
        /// <summary>
        /// Sizes and schedules are plain strings, so any parsing happens where they are read.
        /// </summary>
        public string? SizeToZipFileMb { get; set; }
        public string? SizeToFileMb { get; set; }
        public string? AcceptedFiles { get; set; }
        public string? CronToIsAlive { get; set; }
        public string? CronToConfigCheck { get; set; }
        public string? CronToMachineInfo { get; set; }
        public string? CronToHasFile { get; set; }
        /// <summary>
        /// Both sections are nullable, and no default instance is created for either.
        /// </summary>
        public ApiConfig? ApiConfig { get; set; }
        public LocalConfig? LocalConfig { get; set; }
    }
    public class LocalConfig
    {
        public string? InFileName { get; set; }
    }

    public class ApiConfig
    {
        public string? BaseUrl { get; set; }
        public string? BaseUrlFunction { get; set; }
        public string? AzureUrlDef { get; set; }
        public string? AzureUrlBasic { get; set; }
    }
}
