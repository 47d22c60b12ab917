/*
 * Access record keyed by StationAcessId, holding a CNPJ, a serial number, the access time and an
 * integer status.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    public class StationAccess
    {
        [BsonElement("_id")]
        public Guid StationAcessId { get; set; }
        public long Cnpj { get; set; }
        public string SerialNumber { get; set; }
        public DateTime AccessDate { get; set; }
        public int Status { get; set; }
    }
}
