/*
 * Holds one token string as a request payload.
 */
namespace MonitoriaBase.Model
{
    public class TokenRequest
    {
        public string Token { get; set; }
    }
}
