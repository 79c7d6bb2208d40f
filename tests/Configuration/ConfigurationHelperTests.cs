/*
 * Checks how two configuration helpers read app settings. Integer and boolean reads fall back to
 * the given default when a key is missing or its value does not parse. The three sync-tool timeout
 * getters are held to the values expected from the test config.
 */
using System;
using Dallerex.SyncToolsConfiguration.Helpers;
using SyncToolsConfiguration.Helpers;
using Xunit;

namespace Dallerex.Tests.Configuration
{
    // The values come from tests/App.config.
    public class ConfigurationHelperTests
    {
        [Fact]
        public void AppConfigParsesIntegersAndFallsBackToTheDefault()
        {
            Assert.Equal(42, AppConfig.GetAppSettingAsInt("IntSetting", 7));
            // BadInt is expected to hold text that does not parse as an integer, so the default 7
            // comes back, just as it does for a missing key.
            Assert.Equal(7, AppConfig.GetAppSettingAsInt("BadInt", 7));
            Assert.Equal(7, AppConfig.GetAppSettingAsInt("Missing", 7));
        }

        [Fact]
        public void AppConfigParsesBooleansAsWordsOrOnlyTheNumberOne()
        {
            Assert.True(AppConfig.GetAppSettingAsBool("TrueWord"));
            Assert.True(AppConfig.GetAppSettingAsBool("OneNumber"));
            // Only the number 1 counts as true: TwoNumber parses as a number, reads false and
            // ignores the true default.
            Assert.False(AppConfig.GetAppSettingAsBool("TwoNumber", true));
            // An unparsable value falls back to the default rather than reading as false.
            Assert.True(AppConfig.GetAppSettingAsBool("BadInt", true));
            Assert.True(AppConfig.GetAppSettingAsBool("Missing", true));
        }

        [Fact]
        public void SyncToolsTimeoutsTruncateClampAndDefault()
        {
            Assert.Equal(299, SyncToolsConfigurationHelper.GetSyncUsersFromAdTimeout());
            Assert.Equal(10, SyncToolsConfigurationHelper.GetADSyncImmediatelyTimeout());
            Assert.Equal(TimeSpan.FromMinutes(5), SyncToolsConfigurationHelper.GetHttpRequestTimeout());
        }
    }
}
