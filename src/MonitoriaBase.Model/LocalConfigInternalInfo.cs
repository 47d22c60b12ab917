/*
 * Local application configuration read from JSON, whose Portuguese keys map to BackOffice, PDV and
 * Monitor. AppType classifies the installation by which lists hold entries. ComplementData fills
 * in each listed executable's size and UTC last-write time from the file system, going one level
 * down into its modules.
 */
using MonitoriaBase.Model.HardwareConf;
using MonitoriaBase.Model.Helpers;
using MongoDB.Bson.Serialization.Attributes;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace MonitoriaBase.Model
{
    public class LocalConfigInternalInfo
    {
        /// <summary>
        /// Lists and Monitor start as empty instances, so a freshly constructed object has no
        /// nulls. A JSON null can still replace them.
        /// </summary>
        public List<LocalCompanyInfo> Company { get; set; } = new List<LocalCompanyInfo>();

        [JsonProperty("AplicacaoRetaguarda")]
        public List<LocalModuleExternalInfo> BackOffice { get; set; } = new List<LocalModuleExternalInfo>();
        [JsonProperty("AplicacaoPDV")]
        public List<LocalModuleExternalInfo> PDV { get; set; } = new List<LocalModuleExternalInfo>();
        [JsonProperty("Monitoria")]
        public MonitorInfo Monitor { get; set; } = new MonitorInfo();

        /// <summary>
        /// BackOffice takes precedence: if both lists have entries, the result is BackOffice. PDV
        /// is returned only when BackOffice is null or empty and PDV has entries. Otherwise the
        /// result is NONE.
        /// </summary>
        public EAppType AppType
        {
            get
            {
                if (BackOffice == null || BackOffice.Count == 0)
                {
                    if (PDV == null || PDV.Count == 0)
                        return EAppType.NONE;
                    else
                        return EAppType.PDV;
                }
                else
                    return EAppType.BackOffice;
            }
        }
        public void ComplementData()
        {
            // Both lists are iterated directly, so a null list throws here.
            UpdateComplement(BackOffice);
            UpdateComplement(PDV);
        }

        public void UpdateComplement(List<LocalModuleExternalInfo> list)
        {
            foreach (var item in list)
            {
                // Entries whose file is missing keep their previous ExecLength and ExecDate, and
                // their modules are not visited.
                if (File.Exists(item.ExecPath))
                {
                    var fileInfo = new FileInfo(item.ExecPath);
                    item.ExecLength = fileInfo.Length;
                    item.ExecDate = fileInfo.LastWriteTimeUtc;
                    // Any failure in the module list, such as a null Modules, is swallowed so the
                    // remaining entries still get updated.
                    try { UpdateComplement(item.Modules); } catch { };
                }

            }
        }

        /// <summary>
        /// Applies the same size and date update to nested modules, without going any deeper.
        /// </summary>
        public void UpdateComplement(List<LocalModuleInfo> list)
        {
            foreach (var item in list)
            {
                if (File.Exists(item.ExecPath))
                {
                    var fileInfo = new FileInfo(item.ExecPath);
                    item.ExecLength = fileInfo.Length;
                    item.ExecDate = fileInfo.LastWriteTimeUtc;
                }
            }
        }
    }
}
