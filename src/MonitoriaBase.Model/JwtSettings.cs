/*
 * JWT signing secret, accepted audiences and issuers, and token lifetime in minutes.
 */
using System.Collections.Generic;

namespace MonitoriaBase.Model
{
    public class JwtSettings
    {
        public string Secret { get; set; }
        public IEnumerable<string> Audience { get; set; }
        public IEnumerable<string> Issuer { get; set; }
        public long ExpireInMinutes { get; set; }
    }
}
