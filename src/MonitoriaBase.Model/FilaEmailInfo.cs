using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    /// <summary>
    /// Each queued email carries its own server, ports and login, so sending it needs no other mail
    /// settings.
    /// </summary>
    public class FilaEmailInfo
    {
        /// <summary>
        /// DataEnvio is nullable while DataCadastro is not. Both ports read 0 when they are missing
        /// from the document.
        /// </summary>
        [BsonElement("_id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Remetente do email
        /// </summary>
        public string Remetente { get; set; }
        /// <summary>
        /// Email Destinatario
        /// </summary>
        public string Destinatario { get; set; }
        /// <summary>
        /// Nome do Destinatario
        /// </summary>
        public string NomeDestinatario { get; set; }
        /// <summary>
        /// Copia Oculta
        /// </summary>
        public string CopiaOculta { get; set; }
        /// <summary>
        /// Assunto do Email
        /// </summary>
        public string Assunto { get; set; }
        /// <summary>
        /// Corpo do Email
        /// </summary>
        public string Conteudo { get; set; }
        /// <summary>
        /// Titulo do email
        /// </summary>
        public string Titulo { get; set; }
        /// <summary>
        /// Data de Cadastro
        /// </summary>
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// Data de Envio
        /// </summary>
        public DateTime? DataEnvio { get; set; }
        /// <summary>
        /// Server Email
        /// </summary>
        public string Server { get; set; }
        /// <summary>
        /// Porta TLS Email
        /// </summary>
        public int PortTLS { get; set; }
        /// <summary>
        /// Porta SSL Email
        /// </summary>
        public int PortSSL { get; set; }
        /// <summary>
        /// Usuario Email
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// Senha Email
        /// </summary>
        public string Password { get; set; }
        
    }
}
