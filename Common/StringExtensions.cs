/*
 * Gives the MD5 digest of a string's UTF-8 bytes as hex text.
 */
using System.Security.Cryptography;
using System.Text;

namespace BRARORIA.Common
{
    public static class StringExtensions
    {
        /// <summary>The MD5 of the string's UTF-8 bytes, as 32 lower-case hex digits.</summary>
        public static string GetMd5Hash(this string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = new StringBuilder();
                // Format x2 pads each byte to two lower-case digits, so 10 becomes 0a and the 16
                // bytes make 32 characters.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    hash.Append(b.ToString("x2"));
                return hash.ToString();
            }
        }
    }
}

namespace BRARORIA.Common.Extension { internal class NamespaceMarker { } }
