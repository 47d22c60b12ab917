using Newtonsoft.Json;

namespace MonitoriaBase.Model.HardwareConf
{
    public class MonitorInfo
    {
        /// <summary>
        /// Bound to the JSON key "Versao". A payload that omits the key keeps this default.
        /// </summary>
        [JsonProperty("Versao")]
        public string Version { get; set; } = "0.0.1.0";
    }
}
