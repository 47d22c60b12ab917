/*
 * User document keyed by a Mongo ObjectId rather than the Guid used by the other documents. Name,
 * email, role and status are required on deserialization.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    public class UserInfo
    {
        [BsonElement("_id")]
        public ObjectId UserId { get; set; }
        [BsonRequired]
        public string Name { get; set; }
        [BsonRequired]
        public string Email { get; set; }
        public string Password { get; set; }
        public string Observation { get; set; }
        [BsonRequired]
        public string Role { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? DeleteDate { get; set; }
        /// <summary>
        /// The nullable dates stay null until set, and Status is a plain true or false flag.
        /// </summary>
        public DateTime? LastAcess { get; set; }
        [BsonRequired]
        public bool Status { get; set; }
    }
}
