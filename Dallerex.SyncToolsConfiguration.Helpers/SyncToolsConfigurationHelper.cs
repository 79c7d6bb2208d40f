/*
 * Reads timeout settings from appSettings as doubles, falling back to fixed defaults when a key is
 * missing, unparsable or unreadable.
 */
using System;
using System.Configuration;

namespace SyncToolsConfiguration.Helpers
{
    public class SyncToolsConfigurationHelper
    {

        private const string SyncUsersFromAdTimeout = "SyncUsersFromAdTimeout";
        private const string ADSyncImmediatelyTimeout = "ADSyncImmediatelyTimeout";
        private const string HttpRequestTimeout = "HttpRequestTimeout";

        private const int DefaultHttpRequestTimeout = 15;
        private const int MinHttpRequestTimeout = 5;

        private static double GetDouble(string key, double defaultValue)
        {
            try
            {
                // A missing key yields null, which TryParse rejects, so it also returns the
                // default; parsing follows the current culture.
                if (!double.TryParse(ConfigurationManager.AppSettings[key], out double timeout))
                {
                    return defaultValue;
                }
                return timeout;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static int GetSyncUsersFromAdTimeout()
        {
            // The cast truncates, so a setting of 12.9 gives 12.
            return (int)GetDouble(SyncUsersFromAdTimeout, 300);
        }

        public static int GetADSyncImmediatelyTimeout()
        {
            return (int)GetDouble(ADSyncImmediatelyTimeout, 10);
        }

        public static TimeSpan GetHttpRequestTimeout()
        {
            // The value is in minutes and floored at five: a setting of 2 gives 5 minutes, and a
            // missing one gives 15.
            return TimeSpan.FromMinutes(Math.Max(GetDouble(HttpRequestTimeout, DefaultHttpRequestTimeout), MinHttpRequestTimeout));
        }
    }
}
