/*
 * User name, email, numeric id and an array of profile type codes.
 */
namespace MonitoriaBase.Model
{
    public class UserCredentialsInfo
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public int IdUser { get; set; }
        public int[] TipoPerfil { get; set; }
    }
}
