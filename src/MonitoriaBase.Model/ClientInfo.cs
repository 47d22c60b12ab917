/*
 * Client document in MongoDB keyed by ClientId. It holds identification, email, two phones each
 * split into area code and number, UF, city, status and a list of addresses.
 */
using MonitoriaBase.Model.Helpers;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace MonitoriaBase.Model
{
    public class ClientInfo
    {
        public ClientInfo() { }

        /// <summary>
        /// Sets only Cnpj and UF. Every other field, including ClientId and the required Name,
        /// keeps its default.
        /// </summary>
        public ClientInfo(long cnpj, UFs uf)
        {
            Cnpj = cnpj;
            UF = uf;
        }

        [BsonElement("_id")]
        public Guid ClientId { get; set; }

        [BsonRequired]
        public string Name { get; set; }

        [BsonRequired]
        public long Cnpj { get; set; }

        public string Email { get; set; }
        public string DDD1 { get; set; }
        public string Phone1 { get; set; }
        public string DDD2 { get; set; }
        public string Phone2 { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? DeleteDate { get; set; }
        /// <summary>
        /// UF is nullable, so the parameterless constructor leaves it null, unlike the two-argument
        /// one.
        /// </summary>
        public UFs? UF { get; set; }
        public string Bandeira { get; set; }
        public string Rede { get; set; }
        public int Status { get; set; }
        public string Automacao { get; set; }
        public string City { get; set; }
        /// <summary>
        /// Null unless assigned, because neither constructor creates the list.
        /// </summary>
        public List<AddressInfo> Address { get; set; }
    }
    
}
