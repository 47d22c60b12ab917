/*
 * Station document with a serial number, name, status, lifecycle dates and the ids of the clients
 * it is linked to.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace MonitoriaBase.Model
{
    public class StationInfo
    {
        public StationInfo() { }

        /// <summary>
        /// A new station gets a fresh Guid, ACTIVE status and the current UTC time as CreateDate.
        /// </summary>
        public StationInfo(string serialNumber, string name)
        {
            StationId = Guid.NewGuid();
            Status = StationInfoStatus.ACTIVE;
            SerialNumber = serialNumber;
            Name = name;
            CreateDate = DateTime.UtcNow;
        }

        [BsonElement("_id")]
        public Guid StationId { get; set; }
        public string SerialNumber { get; set; }
        public string Name { get; set; }
        public StationInfoStatus Status { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? DeleteDate { get; set; }

        /// <summary>
        /// The initializer runs for both constructors, so ClientIds is never null on a new object
        /// and can be added to directly.
        /// </summary>
        public List<Guid> ClientIds { get; set; } = new List<Guid>();
    }
}
