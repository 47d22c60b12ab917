/*
 * Process-wide token and serial that every HttpRepositoryBase request sends as headers.
 */
namespace MonitoriaBase.Model.Helpers
{
    public class TokenHelper
    {
        public static string TOKEN;
        public static string SERIAL;
    }
}
