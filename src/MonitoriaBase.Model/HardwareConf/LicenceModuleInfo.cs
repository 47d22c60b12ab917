/*
 * Licence text of a module, read from the JSON property "Texto".
 */
using Newtonsoft.Json;

namespace MonitoriaBase.Model.HardwareConf
{
    public class LicenceModuleInfo
    {
        [JsonProperty("Texto")]
        public string Text { get; set; }
    }
}
