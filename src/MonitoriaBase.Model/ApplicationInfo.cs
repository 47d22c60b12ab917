/*
 * Named application record stored in MongoDB, with ApplicationId mapped to _id.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    public class ApplicationInfo
    {
        /// <summary>
        /// Leaves the id and CreateDate at their defaults, for serializers that fill properties
        /// afterwards.
        /// </summary>
        public ApplicationInfo() { }

        /// <summary>
        /// Gives a new record a fresh Guid and the current UTC time.
        /// </summary>
        public ApplicationInfo(string name)
        {
            ApplicationId = Guid.NewGuid();
            CreateDate = DateTime.UtcNow;
            Name = name;
        }

        [BsonElement("_id")]
        public Guid ApplicationId { get; set; }

        [BsonRequired]
        public string Name { get; set; }

        public DateTime CreateDate { get; set; }

    }

}
