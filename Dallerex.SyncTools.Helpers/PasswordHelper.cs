/*
 * Encrypts and decrypts strings with AES, deriving the key and IV from a constant passphrase and
 * fixed salt through PBKDF2, so equal inputs give equal ciphertext and Decrypt can rebuild the
 * same key. Text is encoded as UTF-16 and ciphertext is carried as Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dallerex.SyncTools.Helpers
{
    public static class PasswordHelper
    {
        private const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

        public static string Encrypt(string clearText)
        {
            string encrypted = clearText;

            byte[] inputbuffer = Encoding.Unicode.GetBytes(encrypted);
            using (Aes aes = Aes.Create())
            {
                var pdb = new Rfc2898DeriveBytes(EncryptionKey, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // The first 32 derived bytes become the key and the next 16 the IV; Decrypt must
                // draw them in the same order to get matching values.
                aes.Key = pdb.GetBytes(32);
                aes.IV = pdb.GetBytes(16);

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputbuffer, 0, inputbuffer.Length);
                        // Closing the stream writes the final padded block before the buffer is
                        // read.
                        cs.Close();
                    }
                    encrypted = Convert.ToBase64String(ms.ToArray());
                }
            }
            return encrypted;
        }

        public static string Decrypt(string cipherText)
        {
            string decrypted = cipherText;
            // Input that is not valid Base64 throws here; ciphertext not produced by Encrypt
            // usually surfaces as a CryptographicException when the stream is closed.
            byte[] inputbuffer = Convert.FromBase64String(decrypted);

            using (Aes aes = Aes.Create())
            {
                var pdb = new Rfc2898DeriveBytes(EncryptionKey, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                aes.Key = pdb.GetBytes(32);
                aes.IV = pdb.GetBytes(16);

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputbuffer, 0, inputbuffer.Length);
                        cs.Close();
                    }
                    decrypted = Encoding.Unicode.GetString(ms.ToArray());
                }
            }

            return decrypted;
        }
    }
}
