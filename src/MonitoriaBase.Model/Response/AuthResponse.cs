/*
 * Authentication result: access and refresh tokens, the user's name, a company id, an email and an
 * array of profile ids.
 */
namespace MonitoriaBase.Model.Response
{
    public class AuthResponse
    {
        public string Token { get; set; }
        public string RefreshToken { get; set; }
        public string Nome { get; set; }
        public int IdEmpresa { get; set; }
        public string Email { get; set; }
        public int[] Perfis { get; set; }
    }
}
