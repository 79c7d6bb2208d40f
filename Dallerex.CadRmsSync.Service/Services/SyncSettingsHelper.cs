/*
 * Writes each CadRmsSyncSettings value to the debug log as its own line. The access token is not
 * logged. A null FieldsMap or CategoryMap only skips that section.
 */
using Dallerex.CadRmsSync.Service.Dto;
using Dallerex.Logger.Helpers;

namespace Dallerex.CadRmsSync.Service.Services
{
    public static class SyncSettingsHelper
    {
        /// <summary>
        /// This is an extension method, so callers write settings.DumpToLog(). A null settings
        /// object throws at the first log line.
        /// </summary>
        public static void DumpToLog(this CadRmsSyncSettings settings)
        {
            DallerexLogger.LogDebug($"AccountName is [{settings.AccountName}]");
            DallerexLogger.LogDebug($"TimeZone is [{settings.TimeZoneId}]");
            DallerexLogger.LogDebug($"FileLocation is [{settings.FileLocation}]");
            DallerexLogger.LogDebug($"TimeDelay is [{settings.TimeDelay}]");
            // SyncTime is a TimeSpan, so the default of 300 minutes prints as 05:00:00.
            DallerexLogger.LogDebug($"SyncTime is [{settings.SyncTime}]");

            DallerexLogger.LogDebug("Field Mapping:");
            if (settings.FieldsMap != null)
            {
                DallerexLogger.LogDebug($"StartTime is [{settings.FieldsMap.StartTime}]");
                DallerexLogger.LogDebug($"StopTime is [{settings.FieldsMap.StopTime}]");
                DallerexLogger.LogDebug($"Category is [{settings.FieldsMap.Category}]");
                DallerexLogger.LogDebug($"CategoryWinStrategy is [{settings.FieldsMap.CategoryWinStrategy}]");
                DallerexLogger.LogDebug($"LoginOrId is [{settings.FieldsMap.LoginOrId}]");
                DallerexLogger.LogDebug($"ReportNumber is [{settings.FieldsMap.ReportNumber}]");
                DallerexLogger.LogDebug($"ReportNumberWinStrategy is [{settings.FieldsMap.ReportNumberWinStrategy}]");
                DallerexLogger.LogDebug($"EventNumber is [{settings.FieldsMap.EventNumber}]");
                DallerexLogger.LogDebug($"EventNumberWinStrategy is [{settings.FieldsMap.EventNumberWinStrategy}]");
                DallerexLogger.LogDebug($"UseId is [{settings.FieldsMap.UseId}]");
                DallerexLogger.LogDebug($"UseStopTime is [{settings.FieldsMap.UseStopTime}]");
            }

            DallerexLogger.LogDebug("Category Mapping:");
            if (settings.CategoryMap?.CadRmsToDallerex != null)
            {
                // Only the raw map is printed, in the dictionary's enumeration order; the
                // normalized copy is not.
                foreach (var pair in settings.CategoryMap.CadRmsToDallerex)
                {
                    DallerexLogger.LogDebug($"{pair.Key} : {pair.Value}");
                }
            }
        }
    }
}
