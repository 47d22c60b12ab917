/*
 * Company identifier read from JSON "CNPJ" as a long, so leading zeros are lost.
 */
using Newtonsoft.Json;

namespace MonitoriaBase.Model.HardwareConf
{
    public class LocalCompanyInfo
    {
        [JsonProperty("CNPJ")]
        public long Cnpj { get; set; }
    }
}
