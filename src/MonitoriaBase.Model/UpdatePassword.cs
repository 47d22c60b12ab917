/*
 * Token plus a new password and its confirmation for a password change.
 */
namespace MonitoriaBase.Model
{
    public class UpdatePassword
    {
        public string Token { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
