/*
 * Connection string and database name for reaching MongoDB.
 */
namespace MonitoriaBase.Model
{
    public class MongoConfig
    {
        public string ConnectionString { get; set; }
        public string Database { get; set; }
    }
}
