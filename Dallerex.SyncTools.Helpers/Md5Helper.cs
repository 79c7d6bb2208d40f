/*
 * Hashes a byte buffer with MD5 and returns it as lowercase hex, two characters per byte, so the
 * 16-byte hash gives a 32-character string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Dallerex.SyncTools.Helpers
{
    public class Md5Helper
    {
        public static String CalcMD5(byte[] buf)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Compute the hash of the buffer.
            byte[] hash = md5.ComputeHash(buf);
            md5.Dispose();

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
