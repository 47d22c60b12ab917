/*
 * Root of a local JSON configuration: the company, back-office and point-of-sale applications with
 * their modules, and monitor version data. After deserializing, ComplementData adds facts the JSON
 * lacks by reading each listed executable's size and last write time from disk.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace MonitoriaBase.Model.HardwareConf
{
    public class LocalConfigInfo
    {
        [JsonProperty("Empresa")]
        public LocalCompanyInfo Company { get; set; }

        [JsonProperty("AplicacaoRetaguarda")]
        public List<LocalModuleExternalInfo> BackOffice { get; set; } = new List<LocalModuleExternalInfo>();

        [JsonProperty("AplicacaoPDV")]
        public List<LocalModuleExternalInfo> PDV { get; set; } = new List<LocalModuleExternalInfo>();

        /// <summary>
        /// BackOffice wins over PDV: any back-office entry gives BackOffice even when PDV entries
        /// exist too. NONE results only when both lists are null or empty.
        /// </summary>
        public EAppType AppType
        {
            get
            {
                if (BackOffice == null || BackOffice.Count == 0)
                {
                    if (PDV == null || PDV.Count == 0)
                        return EAppType.NONE;

                    return EAppType.PDV;
                }

                return EAppType.BackOffice;
            }
        }

        [JsonProperty("Monitoria")]
        public MonitorInfo Monitor { get; set; } = new();

        [JsonProperty("ListMonitoria")]
        public List<MonitorInfo> ListMonitor { get; set; } = new();

        public void ComplementData()
        {

            UpdateComplement(BackOffice);

            UpdateComplement(PDV);
        }

        /// <summary>
        /// Fills ExecLength and ExecDate (in UTC) for each entry whose ExecPath is an existing
        /// file; the others keep 0 and DateTime.MinValue. A null list makes the loop throw.
        /// </summary>
        public void UpdateComplement(List<LocalModuleInfo> list)
        {
            foreach (var item in list)
            {
                if (File.Exists(item.ExecPath))
                {
                    FileInfo fileInfo = new FileInfo(item.ExecPath);
                    item.ExecLength = fileInfo.Length;
                    item.ExecDate = fileInfo.LastWriteTimeUtc;
                }
            }
        }

        /// <summary>
        /// BackOffice and PDV, being LocalModuleExternalInfo lists, use this overload, while nested
        /// Modules use the other one. Modules are updated only when the parent executable exists,
        /// and any exception there is swallowed so the remaining entries still get processed.
        /// </summary>
        public void UpdateComplement(List<LocalModuleExternalInfo> list)
        {
            foreach (var item in list)
            {
                if (File.Exists(item.ExecPath))
                {
                    FileInfo fileInfo = new(item.ExecPath);
                    item.ExecLength = fileInfo.Length;
                    item.ExecDate = fileInfo.LastWriteTimeUtc;
                    try
                    {
                        UpdateComplement(item.Modules);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
