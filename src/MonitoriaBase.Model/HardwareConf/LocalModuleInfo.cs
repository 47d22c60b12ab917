/*
 * Describes one installed application or module as read from local JSON with Portuguese property
 * names, and maps Id to the MongoDB "_id" element. ExecLength and ExecDate have no JSON attribute;
 * LocalConfigInfo.UpdateComplement fills them from the file system.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using Newtonsoft.Json;

namespace MonitoriaBase.Model.HardwareConf
{
    public class LocalModuleInfo
    {
        [BsonElement("_id")]
        public Guid Id { get; set; }

        [JsonProperty("CNPJ")]
        public long Cnpj { get; set; }

        [JsonProperty("IDProduto")]
        public string NomeProduto { get; set; }

        public Guid IdProdutoInterno { get; set; }

        [JsonProperty("IDAplicacao")]
        public string IdApp { get; set; }

        [JsonProperty("IDBackOffice")]
        public string IdBackOffice { get; set; }

        [JsonProperty("IDModulo")]
        public string IdModule { get; set; }


        [JsonProperty("Licenca")]
        public LicenceModuleInfo License { get; set; }

        [JsonProperty("PathExec")]
        public string ExecPath { get; set; }

        public long ExecLength { get; set; }

        public DateTime ExecDate { get; set; }

        [JsonProperty("VersaoApp")]
        public string AppVer { get; set; }

        [JsonProperty("SGBD")]
        public string DataBase { get; set; }

        [JsonProperty("VersaoSGBD")]
        public string DataBaseVer { get; set; }

        [JsonProperty("Servidor")]
        public string DataBaseServer { get; set; }

        [JsonProperty("NomeBD")]
        public string DataBaseName { get; set; }

        /// <summary>
        /// The database size is kept as raw text; AplicationEx parses and scales it for display.
        /// </summary>
        [JsonProperty("TamanhoBD")]
        public string DataBaseSize { get; set; }
        
        /// <summary>
        /// Read-only identifier that prefers IdApp and falls back to IdModule when IdApp is null or
        /// empty.
        /// </summary>
        [JsonProperty("IdApplication")]
        public string IdApplication
        {
            get
            {
                if (string.IsNullOrEmpty(IdApp))
                    return IdModule;

                return IdApp;
            }
        }
    }
}
