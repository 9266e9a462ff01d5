using System;
using System.Security.Cryptography;
using System.Text;

namespace daldania.Helpers
{
    /// <summary>
    /// Protects stored secrets with the data protection API, so that only the user who wrote them
    /// can read them. Protected text is kept as base64.
    /// </summary>
    public static class DPAPI
    {
        public enum KeyType
        {
            UserKey = 1
        }

        /// <summary>
        /// entropy, when given, is extra secret text mixed into the protection; description is not
        /// stored.
        /// </summary>
        public static string Encrypt(KeyType keyType, string plainText, string entropy, string description)
        {
            byte[] extra = entropy == null ? null : Encoding.UTF8.GetBytes(entropy);
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), extra, DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string cipherText)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(cipherText), null, DataProtectionScope.CurrentUser));
        }
    }
}
