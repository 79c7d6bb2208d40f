/*
 * Encrypts strings with the Windows Data Protection API under the current user's scope, so only
 * the same user account can decrypt them, with Base64 carrying the ciphertext and UTF-16 the text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Dallerex.SyncTools.Helpers
{
    public static class PasswordHelperProtectedData
    {
        /// <summary>
        /// Decrypt must pass the same entropy bytes as Encrypt.
        /// </summary>
        private static readonly byte[] Entropy = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public static string Encrypt(string clearText)
        {
            return Convert.ToBase64String(ProtectedData.Protect(
                Encoding.Unicode.GetBytes(clearText), 
                Entropy,
                DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string cipherText)
        {
            var buffer = ProtectedData.Unprotect(Convert.FromBase64String(cipherText), Entropy, DataProtectionScope.CurrentUser);
            return Encoding.Unicode.GetString(buffer);
        }
    }
}
