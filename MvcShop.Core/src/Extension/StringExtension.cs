using System.Security.Cryptography;
using System.Text;

namespace MvcShop.Core.Extension
{
    public static class StringExtension
    {
        /// <summary>
        /// MD5 of the UTF-8 text as lower-case hex (used as an ETag).
        /// </summary>
        public static string Hash(this string target)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(target)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
