/*
 * Stored record that pairs a station (id, name and serial) and a full file path with a CNPJ, a
 * requester, a blob link, a status and a creation date.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    public class FileIntentionInfo
    {
        [BsonElement("_id")]
        public Guid FileIntentionId { get; set; }

        [BsonRequired]
        public Guid StationID { get; set; }
        [BsonRequired]
        public string StationName { get; set; }

        [BsonRequired]
        public string StationSerial { get; set; }

        [BsonRequired]
        public string FileFullPath { get; set; }

        /// <summary>
        /// Cnpj is a string here, whereas ClientInfo and StationAccess hold it as a long.
        /// </summary>
        [BsonRequired]
        public string Cnpj { get; set; }

        public string Requester { get; set; }
        public string BlobLink { get; set; }
        public FileIntentionStatus Status { get; set; }
        public DateTime CreateDate { get; set; }
    }
}
