/*
 * Stored file record tied to a station by StationID, with BlobId mapped to _id.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    public class BlobInfo
    {
        [BsonElement("_id")]
        public Guid BlobId { get; set; }
        public Guid StationID { get; set; }
        public string Name { get; set; }
        public decimal Size { get; set; }
        public string Extension { get; set; }
        public string Path { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// UpdateDate and DeleteDate are nullable and stay null until set, while CreateDate is
        /// always present.
        /// </summary>
        public DateTime? UpdateDate { get; set; }
        public DateTime? DeleteDate { get; set; }
    }
}
