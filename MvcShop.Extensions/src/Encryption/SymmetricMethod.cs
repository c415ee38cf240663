/*
 * Encrypts and decrypts UTF-8 text with AES under a key and IV that are fixed for the process.
 * Because both are derived the same way on every run, Decrypto reads back what Encrypto wrote,
 * across instances and restarts.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MvcShop.Extensions.Encryption
{
    /// <summary>
    /// Symmetric (AES) encryption of short texts, such as the account balances that are stored
    /// encrypted; the cipher text is Base64.
    /// </summary>
    public class SymmetricMethod
    {
        /// <summary>
        /// The SHA-256 digest is 32 bytes, so it serves as an AES-256 key. The MD5 digest is 16
        /// bytes, which is the block size the AES IV needs.
        /// </summary>
        private static readonly byte[] Key = Hash(SHA256.Create(), "MvcShop.SymmetricMethod.Key");
        private static readonly byte[] IV = Hash(MD5.Create(), "MvcShop.SymmetricMethod.IV");

        private static byte[] Hash(HashAlgorithm algorithm, string text)
        {
            using (algorithm)
                return algorithm.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        private static byte[] Transform(byte[] data, bool encrypt)
        {
            // TransformFinalBlock processes the whole input in one call. It adds padding when
            // encrypting and removes it when decrypting.
            using (var aes = Aes.Create())
            using (var transform = encrypt ? aes.CreateEncryptor(Key, IV) : aes.CreateDecryptor(Key, IV))
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        public string Encrypto(string source)
        {
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(source), true));
        }

        public string Decrypto(string source)
        {
            // Input that is not valid Base64 makes FromBase64String throw FormatException.
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(source), false));
        }
    }
}
