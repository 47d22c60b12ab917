/*
 * Extends UserInfo with a token and an integer TipoPerfil, and declares three integer constants,
 * 1, 2 and 3.
 */
namespace MonitoriaBase.Model.DTO
{
    public class UserDTO : UserInfo
    {
        public const int USUARIO = 1;
        public const int ADMIN = 2;
        public const int EMPRESA = 3;

        public string Token { get; set; }
        public int TipoPerfil { get; set; }
    }
}
