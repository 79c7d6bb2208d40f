/*
 * Reads and writes sync settings as named values under one HKLM registry key through
 * WindowsRegistryHelper. Text values, including the encrypted access token and the category map as
 * JSON, are stored as strings. SyncTime, TimeDelay and the three win strategies are stored as
 * DWORDs, and the two flags as "True"/"False" strings. ReadSettings starts from a new
 * CadRmsSyncSettings, so values missing from the registry take the defaults passed to the helper
 * here. The previous file hash sits beside the settings as its own value.
 */
using System;
using System.ServiceModel;
using Dallerex.CadRmsSync.Service.Dto;
using Dallerex.Logger.Helpers;
using VaultAPI.Dto;
using Newtonsoft.Json;

namespace Dallerex.CadRmsSync.Service.Services
{
    public class SyncConfigurationProvider : ISyncConfigurationProvider
    {
        private const string KeyPath = @"Software\DALLEREX\DALLEREX Solution CADRMS Sync";
        private readonly WindowsRegistryHelper registry;

        public SyncConfigurationProvider()
        {
            registry = new WindowsRegistryHelper(KeyPath);
        }

        public CadRmsSyncSettings ReadSettings()
        {
            // If a step throws, the fields read before it keep their values, the rest keep their
            // CadRmsSyncSettings values, and the partly filled object is returned.
            var settings = new CadRmsSyncSettings();
            try
            {
                settings.AccountName = registry.ReadString("AccountName");

                var token = registry.ReadString("AccessToken");
                settings.AccessToken = CryptographicHelper.DecryptString(token);

                settings.TimeZoneId = registry.ReadString("TimeZoneId");
                settings.FileLocation = registry.ReadString("FileLocation");

                // A missing SyncTime gives 0 minutes, unlike the JSON provider's default of 300.
                var syncTimeMinutes = registry.ReadInteger("SyncTime", 0);
                settings.SyncTime = new TimeSpan(0, syncTimeMinutes, 0);

                settings.TimeDelay = registry.ReadInteger("TimeDelay", 0);

                settings.FieldsMap.StartTime = registry.ReadString("StartTimeFieldName");
                settings.FieldsMap.StopTime = registry.ReadString("StopTimeFieldName");
                settings.FieldsMap.LoginOrId = registry.ReadString("LoginOrIdFieldName", "BadgeNumber");
                settings.FieldsMap.Category = registry.ReadString("CategoryFieldName", "IncidentType");

                // Each strategy is stored as its enum's integer value, and a missing value reads
                // as DallerexWins.
                var categoriesConflictResolving = registry.ReadInteger("CategoryWinStrategy", (int)ConflictResolvingCategory.DallerexWins);
                settings.FieldsMap.CategoryWinStrategy = (ConflictResolvingCategory)categoriesConflictResolving;
                settings.FieldsMap.ReportNumber = registry.ReadString("ReportNumberFieldName");
                var reportNumberConflictResolving = registry.ReadInteger("ReportNumberWinStrategy", (int)ConflictResolving.DallerexWins);
                settings.FieldsMap.ReportNumberWinStrategy = (ConflictResolving)reportNumberConflictResolving;

                settings.FieldsMap.EventNumber = registry.ReadString("EventNumberFieldName");
                var eventNumberConflictResolving = registry.ReadInteger("EventNumberWinStrategy", (int)ConflictResolving.DallerexWins);
                settings.FieldsMap.EventNumberWinStrategy = (ConflictResolving)eventNumberConflictResolving;

                settings.FieldsMap.UseId = registry.ReadBool("UseIdFieldFlag");
                settings.FieldsMap.UseStopTime = registry.ReadBool("UseStopTimeFlag", true);

                var catmapsString = registry.ReadString("CadRmsCategoriesMappings");
                // When deserialization yields null, CategoryMap keeps the value it had from the
                // constructor.
                var catMaps = JsonConvert.DeserializeObject<CategoryMappings>(catmapsString);
                if (catMaps != null)
                {
                    // Builds the trimmed, lower-cased lookup that is not stored in the registry.
                    catMaps.AfterDeserialize();
                    settings.CategoryMap = catMaps;
                }
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
            }
            return settings;
        }

        public bool WriteSettings(CadRmsSyncSettings settings)
        {
            try
            {
                // The helper throws its write errors on, so a failed write returns false.
                registry.WriteString("AccountName", settings.AccountName);
                registry.WriteString("AccessToken", CryptographicHelper.EncryptString(settings.AccessToken));
                registry.WriteString("TimeZoneId", settings.TimeZoneId);
                registry.WriteString("FileLocation", settings.FileLocation);
                // Stored as whole minutes, so any seconds are dropped.
                registry.WriteInteger("SyncTime", (int)settings.SyncTime.TotalMinutes);
                registry.WriteInteger("TimeDelay", settings.TimeDelay);

                registry.WriteString("StartTimeFieldName", settings.FieldsMap.StartTime);
                registry.WriteString("StopTimeFieldName", settings.FieldsMap.StopTime);
                registry.WriteString("LoginOrIdFieldName", settings.FieldsMap.LoginOrId);
                registry.WriteString("CategoryFieldName", settings.FieldsMap.Category);

                var categoriesConflictResolving = (int)settings.FieldsMap.CategoryWinStrategy;
                registry.WriteInteger("CategoryWinStrategy", categoriesConflictResolving);
                registry.WriteString("ReportNumberFieldName", settings.FieldsMap.ReportNumber);
                var numberConflictResolving = (int)settings.FieldsMap.ReportNumberWinStrategy;
                registry.WriteInteger("ReportNumberWinStrategy", numberConflictResolving);

                registry.WriteString("EventNumberFieldName", settings.FieldsMap.EventNumber);
                var eventNumberConflictResolving = (int)settings.FieldsMap.EventNumberWinStrategy;
                registry.WriteInteger("EventNumberWinStrategy", eventNumberConflictResolving);

                registry.WriteBool("UseIdFieldFlag", settings.FieldsMap.UseId);
                registry.WriteBool("UseStopTimeFlag", settings.FieldsMap.UseStopTime);

                // CadRmsToDallerexNormal is left out by its JsonIgnore, and ReadSettings rebuilds
                // it.
                var catmaps = JsonConvert.SerializeObject(settings.CategoryMap);
                registry.WriteString("CadRmsCategoriesMappings", catmaps);

                return true;
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// Returns the helper's default when the value is absent.
        /// </summary>
        public string ReadFileHash()
        {
            return registry.ReadString("PreviousFileHash");
        }

        /// <summary>
        /// Has no try, so a write error reaches the caller after the helper has logged it.
        /// </summary>
        public void WriteFileHash(string fileHash)
        {
            registry.WriteString("PreviousFileHash", fileHash);
        }
    }
}
