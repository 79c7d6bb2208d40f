/*
 * Masks values for display: passwords become asterisks of the same length, emails keep their first
 * character and domain.
 */
using System.Text.RegularExpressions;

namespace Dallerex.SyncTools.Helpers
{
    public static class ObfuscationHelper
    {
        private static readonly Regex ObfuscateEmailPattern = new Regex(@"(^[^@]{1}|(?!^)\G)[^@]", RegexOptions.Compiled);

        public static string ObfuscateEmail(string email)
        {
            if (!string.IsNullOrEmpty(email))
            {
                return ObfuscateEmailPattern.Replace(email, @"$1*");
            }

            return string.Empty;
        }

        public static string ObfuscatePassword(string password)
        {
            if (!string.IsNullOrEmpty(password))
            {
                return new string('*', password.Length);
            }

            return string.Empty;
        }
    }
}
