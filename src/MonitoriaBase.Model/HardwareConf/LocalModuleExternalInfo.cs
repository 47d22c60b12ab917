/*
 * An application entry that also lists its own modules, read from JSON "Modulos" and starting as
 * an empty list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MonitoriaBase.Model.HardwareConf
{
    public class LocalModuleExternalInfo : LocalModuleInfo
    {
        [JsonProperty("Modulos")]
        public List<LocalModuleInfo> Modules { get; set; } = new();
    }
}
