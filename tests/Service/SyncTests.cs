/*
 * Checks whole sync runs against a local test server that logs each record it receives. A CSV
 * export with five data rows is written to a temp file, and the settings map its columns. Runs go
 * either through the service process's contract or through a client built in this process.
 * Settings builds settings for a given account and token, WaitForEnd polls a state until the run
 * is no longer active, and Records reads back the logged records. The constructor and Dispose
 * reset the machine and remove the CSV, so tests share no stored settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Dallerex.CadRmsSync.Service;
using Dallerex.CadRmsSync.Service.Dto;
using Dallerex.CadRmsSync.Service.Services;
using Dallerex.Tests.VaultClient;
using Xunit;

namespace Dallerex.Tests.Service
{
    /// <summary>
    /// Sharing the Service collection keeps runs that start the service or reset the machine from
    /// overlapping.
    /// </summary>
    [Collection("Service")]
    public class SyncTests : IDisposable
    {
        /// <summary>
        /// The rows mix two date formats. The fourth row has no badge number, the fifth has an
        /// unreadable start time, and the second has a padded, capitalized category.
        /// </summary>
        private const string Csv =
            "BadgeNumber,StartTime,StopTime,IncidentType,ReportNumber,EventNumber\r\n" +
            "1001,01/15/2024 08:30:00,01/15/2024 09:10:00,Traffic Stop,R-100,E-200\r\n" +
            "1002,2024-07-04 22:05,2024-07-04 23:00, ARREST ,R-101,E-201\r\n" +
            "1003,01/16/2024 10:00:00,01/16/2024 10:45:00,Noise Complaint,R-102,E-202\r\n" +
            ",01/16/2024 11:00:00,01/16/2024 11:30:00,Arrest,R-103,E-203\r\n" +
            "1005,not a time,,Arrest,R-104,E-204\r\n";

        /// <summary>
        /// xunit builds one instance per test, so each test gets its own temp file.
        /// </summary>
        private readonly string csvPath = Path.GetTempFileName();

        public SyncTests()
        {
            File.WriteAllText(csvPath, Csv);
            ServiceProcess.ResetMachine();
        }

        public void Dispose()
        {
            File.Delete(csvPath);
            ServiceProcess.ResetMachine();
        }

        private CadRmsSyncSettings Settings(string accountName, string token)
        {
            var settings = new CadRmsSyncSettings
            {
                AccountName = accountName,
                AccessToken = token,
                FileLocation = csvPath,
                TimeZoneId = "America/New_York",
                SyncTime = TimeSpan.FromMinutes(300)
            };
            settings.FieldsMap = new FieldMappings
            {
                LoginOrId = "BadgeNumber", StartTime = "StartTime", StopTime = "StopTime", Category = "IncidentType",
                ReportNumber = "ReportNumber", EventNumber = "EventNumber", UseStopTime = true
            };
            // Noise Complaint has no entry, so its record goes out with an empty category.
            settings.CategoryMap.CadRmsToDallerex = new Dictionary<string, string> { { "Traffic Stop", "Traffic" }, { "Arrest", "Arrest" } };
            // The tool sends the normalized map too.
            settings.CategoryMap.AfterDeserialize();
            return settings;
        }

        private static SyncState WaitForEnd(Func<SyncState> state)
        {
            // After 60 seconds polling stops and the last state, possibly still active, is
            // returned to the caller's checks.
            var deadline = DateTime.UtcNow.AddSeconds(60);
            SyncState current;
            while ((current = state()).IsActive && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(200);
            }
            return current;
        }

        private static string[] Records(VaultServerProcess server)
        {
            // Only output lines starting with the record prefix count; trimming removes the
            // carriage return left over from splitting on line feeds.
            return server.Output.Split('\n').Where(l => l.StartsWith("CAD-RMS record:")).Select(l => l.Trim()).ToArray();
        }

        [Fact]
        public void SyncNow_OverWcf_SendsMappedUtcRecords_AndUnchangedFileIsNotSentAgain()
        {
            // The server is given the category list that the mapped values Traffic and Arrest
            // match.
            using (var server = new VaultServerProcess(45330, "--categories Traffic,Arrest"))
            using (new ServiceProcess())
            {
                Assert.True(ServiceProcess.Call(c => c.SetSyncSettings(Settings(server.Url, VaultServerProcess.Token))));

                Assert.True(ServiceProcess.Call(c => c.SyncImmediately()));
                // SyncImmediately only starts a run, so the state is polled until it ends. The
                // expected records shift New York times by the season's offset: 08:30 in January
                // plus five hours is 13:30Z, and 22:05 in July plus four hours is 02:05Z the next
                // day.
                Assert.False(WaitForEnd(() => ServiceProcess.Call(c => c.GetSyncState())).IsError);

                // Rows without a login or with an unreadable start time are skipped; an unmapped
                // category goes empty; New York local times arrive as UTC.
                Assert.Equal(new[]
                {
                    "CAD-RMS record: LoginOrId=1001 StartTime=2024-01-15T13:30:00Z StopTime=2024-01-15T14:10:00Z Category=Traffic ReportNumber=R-100 EventNumber=E-200",
                    "CAD-RMS record: LoginOrId=1002 StartTime=2024-07-05T02:05:00Z StopTime=2024-07-05T03:00:00Z Category=Arrest ReportNumber=R-101 EventNumber=E-201",
                    "CAD-RMS record: LoginOrId=1003 StartTime=2024-01-16T15:00:00Z StopTime=2024-01-16T15:45:00Z Category= ReportNumber=R-102 EventNumber=E-202"
                }, Records(server));

                Assert.True(ServiceProcess.Call(c => c.SyncImmediately()));
                Assert.False(WaitForEnd(() => ServiceProcess.Call(c => c.GetSyncState())).IsError);
                // The file is unchanged on the second run, so no new record is logged and the
                // count stays at 3.
                Assert.Equal(3, Records(server).Length);
            }
        }

        /// <summary>
        /// Settings and file hash kept in memory, so the client runs in this process.
        /// </summary>
        private class MemoryProvider : ISyncConfigurationProvider
        {
            public CadRmsSyncSettings Settings;
            /// <summary>
            /// Starts null, so a first run has no stored file hash to compare against.
            /// </summary>
            public string Hash;
            public CadRmsSyncSettings ReadSettings() => Settings;
            public bool WriteSettings(CadRmsSyncSettings settings) { Settings = settings; return true; }
            public string ReadFileHash() => Hash;
            public void WriteFileHash(string fileHash) => Hash = fileHash;
        }

        private static SyncState RunOnce(CadRmsSyncSettings settings)
        {
            // The client runs in this process on the memory provider, so neither the service
            // process nor the registry is involved.
            var client = new CadRmsSyncServiceClient(new MemoryProvider { Settings = settings }, new CsvParsingService());
            client.Start();
            try
            {
                Assert.True(client.SyncImmediately());
                return WaitForEnd(client.GetSyncState);
            }
            finally
            {
                // Stop runs even when an assertion fails, so no client keeps running into the next
                // case.
                client.Stop();
            }
        }

        [Fact]
        public void Sync_MissingFileRefusedSignInAndDisabledSyncAreErrors()
        {
            var missing = Settings("https://127.0.0.1:45331", VaultServerProcess.Token);
            missing.FileLocation = csvPath + ".missing";
            // The export path does not exist, and the run is expected to end in error.
            Assert.True(RunOnce(missing).IsError);

            using (var server = new VaultServerProcess(45331))
            {
                // A server is up but the token is wrong, so sign-in is refused and the run ends in
                // error.
                Assert.True(RunOnce(Settings(server.Url, "wrong-token")).IsError);
            }

            using (var server = new VaultServerProcess(45332, "--cadrms-active false"))
            {
                // The server is started with CAD-RMS sync turned off, so the run is an error and
                // no record is sent.
                Assert.True(RunOnce(Settings(server.Url, VaultServerProcess.Token)).IsError);
                Assert.Empty(Records(server));
            }
        }

        [Fact]
        public void Schedule_RunsOneIntervalAfterStart_AndZeroIntervalRunsNothing()
        {
            // Nothing listens on the account, so any run that happens ends as an error.
            var settings = Settings("https://127.0.0.1:45333", VaultServerProcess.Token);
            // A zero interval is expected to schedule nothing, while one second should start a run
            // within the three-second sleep, and with nothing listening that run ends in error.
            foreach (var interval in new[] { TimeSpan.Zero, TimeSpan.FromSeconds(1) })
            {
                settings.SyncTime = interval;
                var client = new CadRmsSyncServiceClient(new MemoryProvider { Settings = settings }, new CsvParsingService());
                client.Start();
                // Right after Start no run has failed yet, whatever the interval.
                Assert.False(client.GetSyncState().IsError);
                Thread.Sleep(3000);
                var state = WaitForEnd(client.GetSyncState);
                client.Stop();
                // An error is expected exactly when the interval is positive: false for zero and
                // true for one second.
                Assert.Equal(interval > TimeSpan.Zero, state.IsError);
            }
        }
    }
}
