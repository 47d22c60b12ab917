/*
 * Stored settings document keyed by Id, holding an extensions string and an integer is-alive
 * verification time.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace MonitoriaBase.Model
{
    public class ConfigInfo
    {
        [BsonElement("_id")]
        public Guid Id { get; set; }
        public string Extensions { get; set; }

        public int VerificationTimeIsAlive { get; set; }
    }
}
