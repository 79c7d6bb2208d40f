/*
 * Runs the configuration service as a separate process and calls it through its contract to check
 * the settings it stores. The tests cover defaults on a fresh machine, a write that survives a
 * restart, moving registry values into the JSON file on first start, and falling back to defaults
 * when the file is corrupt. The constructor and Dispose both reset the machine, so every test
 * starts and ends with no settings file and no registry key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dallerex.CadRmsSync.Service.Services;
using Microsoft.Win32;
using VaultAPI.Dto;
using Xunit;

namespace Dallerex.Tests.Service
{
    /// <summary>
    /// Sharing the Service collection keeps these tests from running alongside others that start
    /// the service or touch the same file and key.
    /// </summary>
    [Collection("Service")]
    public class ConfigurationServiceTests : IDisposable
    {
        public ConfigurationServiceTests()
        {
            ServiceProcess.ResetMachine();
        }

        public void Dispose()
        {
            ServiceProcess.ResetMachine();
        }

        [Fact]
        public void Settings_DefaultsOnFreshMachine_SetThenReadBackAfterRestart()
        {
            using (new ServiceProcess())
            {
                var defaults = ServiceProcess.Call(c => c.GetSyncSettings());
                // A fresh machine defaults to a 300-minute sync interval, uses stop times, and
                // gives the same side the win for category, report number and event number
                // conflicts.
                Assert.Equal(TimeSpan.FromMinutes(300), defaults.SyncTime);
                Assert.True(defaults.FieldsMap.UseStopTime);
                Assert.Equal(ConflictResolvingCategory.DallerexWins, defaults.FieldsMap.CategoryWinStrategy);
                Assert.Equal(ConflictResolving.DallerexWins, defaults.FieldsMap.ReportNumberWinStrategy);
                Assert.Equal(ConflictResolving.DallerexWins, defaults.FieldsMap.EventNumberWinStrategy);

                defaults.AccountName = "https://127.0.0.1:45399";
                defaults.AccessToken = "token-42";
                defaults.FileLocation = "/tmp/export.csv";
                defaults.FieldsMap.LoginOrId = "BadgeNumber";
                defaults.FieldsMap.EventNumberWinStrategy = ConflictResolving.CadRmsWins;
                defaults.CategoryMap.CadRmsToDallerex = new Dictionary<string, string> { { "Theft", "Property" } };
                Assert.True(ServiceProcess.Call(c => c.SetSyncSettings(defaults)));
            }

            // This is read after the first process has been killed, so the file holds exactly what
            // the restart below loads.
            var json = File.ReadAllText(ServiceProcess.SettingsFile);
            Assert.Contains("BadgeNumber", json);
            // The token is not stored as plain text in the file, yet it reads back unchanged after
            // the restart.
            Assert.DoesNotContain("token-42", json);

            using (new ServiceProcess())
            {
                var read = ServiceProcess.Call(c => c.GetSyncSettings());
                Assert.Equal("https://127.0.0.1:45399", read.AccountName);
                Assert.Equal("token-42", read.AccessToken);
                Assert.Equal("/tmp/export.csv", read.FileLocation);
                Assert.Equal("BadgeNumber", read.FieldsMap.LoginOrId);
                Assert.Equal(ConflictResolving.CadRmsWins, read.FieldsMap.EventNumberWinStrategy);
                // Category keys come back trimmed and lowercased in the normalized map, so Theft
                // is found as theft.
                Assert.Equal("Property", read.CategoryMap.CadRmsToDallerexNormal["theft"]);
            }
        }

        [Fact]
        public void FirstStart_MovesRegistrySettingsIntoJsonFile()
        {
            // Nor is there a settings folder yet.
            Directory.Delete(ServiceProcess.SettingsFolder, true);

            // Values go under the service's registry key, with the token encrypted the way the
            // service decrypts it and the sync time as a DWORD that reads back as 45 minutes.
            using (var key = Registry.LocalMachine.CreateSubKey(ServiceProcess.RegistryKeyPath))
            {
                key.SetValue("AccountName", "agency", RegistryValueKind.String);
                key.SetValue("AccessToken", CryptographicHelper.EncryptString("old-token"), RegistryValueKind.String);
                key.SetValue("SyncTime", 45, RegistryValueKind.DWord);
                key.SetValue("LoginOrIdFieldName", "Officer", RegistryValueKind.String);
                // The flag is stored as the text False, and it reads back as a false boolean.
                key.SetValue("UseStopTimeFlag", "False", RegistryValueKind.String);
                // The padded, capitalized key is expected to normalize to burglary.
                key.SetValue("CadRmsCategoriesMappings", "{\"CadRmsToDallerex\":{\" Burglary \":\"Property\"}}", RegistryValueKind.String);
            }

            using (new ServiceProcess())
            {
                var read = ServiceProcess.Call(c => c.GetSyncSettings());
                Assert.Equal("agency", read.AccountName);
                Assert.Equal("old-token", read.AccessToken);
                Assert.Equal(TimeSpan.FromMinutes(45), read.SyncTime);
                Assert.Equal("Officer", read.FieldsMap.LoginOrId);
                Assert.False(read.FieldsMap.UseStopTime);
                Assert.Equal("Property", read.CategoryMap.CadRmsToDallerexNormal["burglary"]);
            }

            // After the first start, the registry values are also present in the JSON file.
            Assert.Contains("Officer", File.ReadAllText(ServiceProcess.SettingsFile));
        }

        [Theory]
        [InlineData("{ not json")]
        [InlineData("{\"AccessToken\":\"not base64!\",\"AccountName\":\"x\",\"CadRmsCategoriesMappings\":{\"CadRmsToDallerex\":{}}}")]
        public void CorruptSettingsFile_FallsBackToDefaults(string content)
        {
            File.WriteAllText(ServiceProcess.SettingsFile, content);

            // The provider is read directly in this process, so no service is started for this
            // test.
            var settings = new JsonSyncConfigurationProvider(new SyncConfigurationProvider()).ReadSettings();

            // Both unparsable JSON and a token that is not valid Base64 give full defaults rather
            // than a partial read, so even the readable account name x is dropped.
            Assert.Equal(string.Empty, settings.AccountName);
            Assert.Equal(string.Empty, settings.AccessToken);
            Assert.Equal(TimeSpan.FromMinutes(300), settings.SyncTime);
            Assert.True(settings.FieldsMap.UseStopTime);
        }
    }
}
