/*
 * String extension methods that DES-encrypt text to Base64 and back using fixed built-in key
 * material. GetTokenDate decrypts a value and parses it as a timestamp in DATE_FORMAT.
 * HttpRepositoryBase uses these methods to advance the shared token before each request.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace MonitoriaBase.Model.Helpers
{
    public static class CryptographyHelper
    {
        private static string publickey = "PUBKEY00";
        private static string secretkey = "SECRETKEY";
        /// <summary>
        /// GetTokenDate and the token refresh in HttpRepositoryBase both format and parse with this
        /// exact pattern, millisecond digits included. Changing it makes tokens already issued
        /// unreadable.
        /// </summary>
        public static string DATE_FORMAT = "dd-MM-yyyy HH:mm:ss fff";

        public static string Encrypt(this string input)
        {
            byte[] key = Encoding.UTF8.GetBytes(secretkey);
            byte[] iv = Encoding.UTF8.GetBytes(publickey);
            var inputArray = Encoding.UTF8.GetBytes(input);

            using (var des = new DESCryptoServiceProvider())
            {
                var ms = new MemoryStream();
                // Decrypt passes the same two arrays to CreateDecryptor in the same order, so
                // output from here decrypts there. Changing either field or the argument order
                // breaks every value encrypted before.
                var cs = new CryptoStream(ms, des.CreateEncryptor(iv, key), CryptoStreamMode.Write);
                cs.Write(inputArray, 0, inputArray.Length);
                // Writes the final padded block. Without it, the last bytes would be missing from
                // the stream.
                cs.FlushFinalBlock();

                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string Decrypt(this string input)
        {
            // Turns spaces back into '+', because a Base64 '+' becomes a space when the string
            // passes through URL form decoding.
            var inputArray = Convert.FromBase64String(input.Replace(" ", "+"));

            byte[] key = Encoding.UTF8.GetBytes(secretkey);
            byte[] iv = Encoding.UTF8.GetBytes(publickey);

            using (var des = new DESCryptoServiceProvider())
            {
                var ms = new MemoryStream();
                var cs = new CryptoStream(ms, des.CreateDecryptor(iv, key), CryptoStreamMode.Write);
                cs.Write(inputArray, 0, inputArray.Length);
                cs.FlushFinalBlock();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static DateTime GetTokenDate(this string token)
        {
            // Decrypt itself throws on text that is not valid Base64 or ciphertext. Only text that
            // decrypts but does not match DATE_FORMAT gets the UnauthorizedAccessException.
            if (!DateTime.TryParseExact(token.Decrypt(), DATE_FORMAT, null, DateTimeStyles.None, out DateTime tokenDate))
                throw new UnauthorizedAccessException();

            return tokenDate;
        }
    }
}
