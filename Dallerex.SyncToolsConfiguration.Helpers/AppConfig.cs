/*
 * Reads string values from the application's appSettings and converts them to int or bool, logging
 * a warning and returning the caller's default when a value can't be parsed. Both typed readers go
 * through GetAppSetting, which turns a read failure into null, so a missing key, a read error and
 * an unparsable value all end in the default.
 */
using System;
using System.Configuration;

using Dallerex.Logger.Helpers;

namespace Dallerex.SyncToolsConfiguration.Helpers
{
    public class AppConfig
    {
        public static int GetAppSettingAsInt(string key, int defaultValue = 0)
        {
            var valueStr = GetAppSetting(key);
            if (valueStr == null)
                return defaultValue;

            int result;
            if (int.TryParse(valueStr, out result))
                return result;

            DallerexLogger.LogWarning(string.Format("Unable to parse value '{0}' of settings key '{1}' as an integer", valueStr, key));

            return defaultValue;
        }

        public static bool GetAppSettingAsBool(string key, bool defaultValue = false)
        {
            var valueStr = GetAppSetting(key);
            if (valueStr == null)
                return defaultValue;

            bool result;
            if (bool.TryParse(valueStr, out result))
                return result;

            int intResult;
            // Numeric fallback: "1" gives true, while any other integer such as "0" or "2" gives
            // false rather than the default.
            if (int.TryParse(valueStr, out intResult))
                return intResult == 1;

            DallerexLogger.LogWarning(string.Format("Unable to parse value '{0}' of settings key '{1}' as boolean", valueStr, key));

            return defaultValue;
        }

        public static string GetAppSetting(string key)
        {
            try
            {
                return ConfigurationManager.AppSettings[key];
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(string.Format("Error occured while reading setting [{0}]", key), ex);
                return null;
            }
        }
    }
}
