using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Dallerex.CadRmsSync.Service.Services;
using Dallerex.CadRmsSync.Tool.ConfigurationClient;
using Dallerex.CadRmsSync.Tool.Services;
using Dallerex.Tests.Service;
using VaultAPI.Dto;
using Xunit;

namespace Dallerex.Tests.Tool
{
    /// <summary>
    /// The tool's client (ClientEntrypoint through ConfigurationServiceProxy and the
    /// NamedPipeBinding_IConfigurationService endpoint of the test config) against the running service.
    /// </summary>
    [Collection("Service")]
    public class ToolClientTests : IDisposable
    {
        static ToolClientTests()
        {
            // Mono's WCF looks up the configured contract name by scanning the types of every loaded
            // assembly, which throws on an assembly built against WPF (absent on Mono) loaded before
            // the service's; naming the contract's assembly here keeps the scan from running.
            AppDomain.CurrentDomain.TypeResolve += (s, e) =>
                e.Name == typeof(IConfigurationService).FullName ? typeof(IConfigurationService).Assembly : null;
        }

        public ToolClientTests()
        {
            ServiceProcess.ResetMachine();
        }

        public void Dispose()
        {
            ServiceProcess.ResetMachine();
        }

        [Fact]
        public void ClientSetsThenGetsTheSettings()
        {
            using (new ServiceProcess())
            {
                // On pool threads: Mono's WCF client completes calls through the current synchronization
                // context, which xunit's would never run while the test thread waits.
                var settings = Task.Run(() => ClientEntrypoint.GetSyncSettings()).Result;
                settings.AccountName = "https://127.0.0.1:46310";
                settings.AccessToken = "tool-token";
                settings.TimeZoneId = "UTC";
                settings.SyncTime = new TimeSpan(7, 45, 0);
                settings.FieldsMap.StartTime = "Start Time";
                settings.FieldsMap.UseStopTime = false;
                settings.FieldsMap.ReportNumberWinStrategy = ConflictResolving.CadRmsWins;
                settings.CategoryMap.CadRmsToDallerex = new Dictionary<string, string> { { "Burglary", "Property" } };

                Assert.True(Task.Run(() => ClientEntrypoint.SetSyncSettings(settings)).Result);

                var read = Task.Run(() => ClientEntrypoint.GetSyncSettings()).Result;
                Assert.Equal("https://127.0.0.1:46310", read.AccountName);
                Assert.Equal("tool-token", read.AccessToken);
                Assert.Equal("UTC", read.TimeZoneId);
                Assert.Equal(new TimeSpan(7, 45, 0), read.SyncTime);
                Assert.Equal("Start Time", read.FieldsMap.StartTime);
                Assert.False(read.FieldsMap.UseStopTime);
                Assert.Equal(ConflictResolving.CadRmsWins, read.FieldsMap.ReportNumberWinStrategy);
                Assert.Equal("Property", read.CategoryMap.CadRmsToDallerex["Burglary"]);
            }
        }
    }

    public class CsvColumnsServiceTests
    {
        [Fact]
        public void CsvColumnsAreTheHeaderNamesInOrder()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file,
                    "BadgeNumber,\"Start, Time\",StopTime,IncidentType\r\n" +
                    "1001,2024-01-01 10:00,2024-01-01 11:00,Theft,extra cell\r\n");

                var columns = new CsvColumnsService().GetColumns(file);

                Assert.Equal(new[] { "BadgeNumber", "Start, Time", "StopTime", "IncidentType" }, columns);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
