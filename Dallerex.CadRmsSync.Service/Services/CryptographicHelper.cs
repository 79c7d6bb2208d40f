using Dallerex.SyncTools.Helpers;

namespace Dallerex.CadRmsSync.Service.Services
{
    /// <summary>
    /// Encrypts the stored access token with the shared <see cref="PasswordHelper"/>. An empty or
    /// missing value stays empty both ways, as the defaults and a missing registry value hold one.
    /// </summary>
    public static class CryptographicHelper
    {
        public static string EncryptString(string clearText)
        {
            return string.IsNullOrEmpty(clearText) ? string.Empty : PasswordHelper.Encrypt(clearText);
        }

        public static string DecryptString(string cipherText)
        {
            return string.IsNullOrEmpty(cipherText) ? string.Empty : PasswordHelper.Decrypt(cipherText);
        }
    }
}
