/*
 * Keeps sync settings and the last file hash in one JSON file under the common application data
 * folder. It wraps another ISyncConfigurationProvider that is used only to seed that file: when
 * the file is missing but the registry key exists, ReadSettings copies the inner provider's
 * settings into the file, and later reads ignore the registry. JsonSettingsDto is the file's
 * shape. It flattens CadRmsSyncSettings, holds the access token encrypted and holds SyncTime as
 * whole minutes. Each read loads the file afresh and each write replaces it whole.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.ServiceModel;
using Dallerex.CadRmsSync.Service.Dto;
using Dallerex.Logger.Helpers;
using VaultAPI.Dto;
using Newtonsoft.Json;

namespace Dallerex.CadRmsSync.Service.Services
{
    public class JsonSyncConfigurationProvider : ISyncConfigurationProvider
    {
        private readonly ISyncConfigurationProvider _provider;
        private readonly string FilePath = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\Dallerex\\CadRmsSync\\settings.json";
        /// <summary>
        /// The same key path as SyncConfigurationProvider; here it is only checked for existence.
        /// </summary>
        private const string KeyPath = @"Software\DALLEREX\DALLEREX Solution CADRMS Sync";

        public JsonSyncConfigurationProvider(ISyncConfigurationProvider provider)
        {
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
        }

        /// <summary>
        /// A missing file yields the constructor defaults. Json.NET uses the parameterless
        /// constructor, so properties absent from the JSON keep those defaults too.
        /// </summary>
        private JsonSettingsDto DeserializeFromFile
        {
            get
            {
                if (!File.Exists(FilePath))
                {
                    return new JsonSettingsDto();
                }
                var json = File.ReadAllText(FilePath);
                return JsonConvert.DeserializeObject<JsonSettingsDto>(json);
            }
        }

        private void SerializeToFile(JsonSettingsDto settings)
        {
            var json = JsonConvert.SerializeObject(settings);
            // The whole file is rewritten. WriteSettings does not carry over PreviousFileHash, so
            // saving settings clears the stored hash. The folder is made on the first write.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, json);
        }

        private void SerializeToFile(CadRmsSyncSettings settings)
        {
            SerializeToFile(new JsonSettingsDto(settings));
        }

        /// <summary>
        /// Opens the HKLM key read-only, reports only whether it exists, and disposes it.
        /// </summary>
        private bool RegistryExists
        {
            get
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KeyPath))
                    return key != null;
            }
        }

        public CadRmsSyncSettings ReadSettings()
        {
            try
            {
                // Seeding happens only while the file is absent. If the registry key is absent as
                // well, no file is written and the defaults are returned.
                if (File.Exists(FilePath) == false && RegistryExists)
                {
                    SerializeToFile(_provider.ReadSettings());
                }

                return DeserializeFromFile.ToCadRmsSyncSettings();
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
            }

            // Any failure, such as a corrupt file or a folder that can't be made, falls back to
            // the built-in defaults rather than throwing.
            return new JsonSettingsDto().ToCadRmsSyncSettings();
        }

        public bool WriteSettings(CadRmsSyncSettings settings)
        {
            try
            {
                SerializeToFile(settings);
                return true;
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// Returns null when the file is missing, because the default constructor leaves
        /// PreviousFileHash unset.
        /// </summary>
        public string ReadFileHash()
        {
            return DeserializeFromFile.PreviousFileHash;
        }

        /// <summary>
        /// Reads and rewrites the whole file, so the settings are kept. Unlike ReadSettings and
        /// WriteSettings it has no try, so I/O errors reach the caller.
        /// </summary>
        public void WriteFileHash(string fileHash)
        {
            var settings = DeserializeFromFile;
            settings.PreviousFileHash = fileHash;
            SerializeToFile(settings);
        }

        private class JsonSettingsDto
        {
            public string AccessToken { get; set; }
            public string AccountName { get; set; }
            public CategoryMappings CadRmsCategoriesMappings { get; set; }
            public string CategoryFieldName { get; set; }
            public ConflictResolvingCategory? CategoryWinStrategy { get; set; }
            public string EventNumberFieldName { get; set; }
            public ConflictResolving? EventNumberWinStrategy { get; set; }
            public string FileLocation { get; set; }
            public string LoginOrIdFieldName { get; set; }
            public string ReportNumberFieldName { get; set; }
            public ConflictResolving? ReportNumberWinStrategy { get; set; }
            public string StartTimeFieldName { get; set; }
            public string StopTimeFieldName { get; set; }
            public int SyncTime { get; set; }
            public int TimeDelay { get; set; }
            public string TimeZoneId { get; set; }
            public bool UseIdFieldFlag { get; set; }
            public bool UseStopTimeFlag { get; set; }
            public string PreviousFileHash { get; set; }

            /// <summary>
            /// SyncTime is in minutes, so the default 300 becomes a 5-hour TimeSpan in
            /// ToCadRmsSyncSettings.
            /// </summary>
            public JsonSettingsDto()
            {
                AccessToken = string.Empty;
                AccountName = string.Empty;
                CategoryFieldName = string.Empty;
                CategoryWinStrategy = ConflictResolvingCategory.DallerexWins;
                EventNumberFieldName = string.Empty;
                EventNumberWinStrategy = ConflictResolving.DallerexWins;
                LoginOrIdFieldName = string.Empty;
                ReportNumberFieldName = string.Empty;
                ReportNumberWinStrategy = ConflictResolving.DallerexWins;
                StartTimeFieldName = string.Empty;
                StopTimeFieldName = string.Empty;
                UseIdFieldFlag = false;
                UseStopTimeFlag = true;

                FileLocation = string.Empty;
                SyncTime = 300;
                TimeDelay = 0;
                TimeZoneId = string.Empty;

                CadRmsCategoriesMappings = new CategoryMappings();
            }

            public JsonSettingsDto(CadRmsSyncSettings settings)
            {
                // The token is stored only in encrypted form and is decrypted in
                // ToCadRmsSyncSettings.
                AccessToken = CryptographicHelper.EncryptString(settings.AccessToken);
                AccountName = settings.AccountName;

                CategoryFieldName = settings.FieldsMap.Category;
                CategoryWinStrategy = settings.FieldsMap.CategoryWinStrategy;
                EventNumberFieldName = settings.FieldsMap.EventNumber;
                EventNumberWinStrategy = settings.FieldsMap.EventNumberWinStrategy;
                LoginOrIdFieldName = settings.FieldsMap.LoginOrId;
                ReportNumberFieldName = settings.FieldsMap.ReportNumber;
                ReportNumberWinStrategy = settings.FieldsMap.ReportNumberWinStrategy;
                StartTimeFieldName = settings.FieldsMap.StartTime;
                StopTimeFieldName = settings.FieldsMap.StopTime;
                UseIdFieldFlag = settings.FieldsMap.UseId;
                UseStopTimeFlag = settings.FieldsMap.UseStopTime;

                FileLocation = settings.FileLocation;
                // The cast truncates, so 90.5 minutes is stored as 90 and the seconds are lost.
                SyncTime = (int)settings.SyncTime.TotalMinutes;
                TimeDelay = settings.TimeDelay;
                TimeZoneId = settings.TimeZoneId;

                // Holds the caller's CategoryMappings object itself, not a copy.
                CadRmsCategoriesMappings = settings.CategoryMap;
            }

            /// <summary>
            /// Any exception while building is logged and answered with the result for a fresh
            /// default DTO. Such exceptions include a null CadRmsCategoriesMappings or a strategy
            /// that is null in the file, where .Value throws.
            /// </summary>
            public CadRmsSyncSettings ToCadRmsSyncSettings()
            {
                try
                {
                    var accessToken = CryptographicHelper.DecryptString(AccessToken);

                    // CadRmsToDallerexNormal is marked JsonIgnore and so is not in the file; it is
                    // rebuilt from the raw map here.
                    CadRmsCategoriesMappings.AfterDeserialize();

                    return new CadRmsSyncSettings()
                    {
                        AccessToken = accessToken,
                        AccountName = AccountName,
                        TimeZoneId = TimeZoneId,
                        FileLocation = FileLocation,
                        TimeDelay = TimeDelay,
                        SyncTime = new TimeSpan(0, SyncTime, 0),
                        FieldsMap = new FieldMappings()
                        {
                            StartTime = StartTimeFieldName,
                            StopTime = StopTimeFieldName,
                            LoginOrId = LoginOrIdFieldName,
                            Category = CategoryFieldName,
                            CategoryWinStrategy = CategoryWinStrategy.Value,
                            ReportNumber = ReportNumberFieldName,
                            ReportNumberWinStrategy = ReportNumberWinStrategy.Value,
                            EventNumber = EventNumberFieldName,
                            EventNumberWinStrategy = EventNumberWinStrategy.Value,
                            UseId = UseIdFieldFlag,
                            UseStopTime = UseStopTimeFlag
                        },
                        CategoryMap = CadRmsCategoriesMappings
                    };
                }
                catch (Exception e)
                {
                    DallerexLogger.LogError(e);
                }

                return new JsonSettingsDto().ToCadRmsSyncSettings();
            }
        }
    }
}
