/*
 * Mongo document for one address. AddressId is stored as the document's _id, and a stored document
 * that lacks Street fails deserialization because of BsonRequired.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    public class AddressInfo
    {
        [BsonElement("_id")]
        public Guid AddressId { get; set; }

        [BsonRequired]
        public string Street { get; set; }

        public string Number { get; set; }
        public string City { get; set; }
        public string CEP { get; set; }
        public string Complement { get; set; }
        public string UF { get; set; }
        public int Status { get; set; }
    }
}
