/*
 * Carries a login and password for an authentication request.
 */
namespace MonitoriaBase.Model
{
    public class AuthRequest
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }
}
