/*
 * Holds the current sync settings and runs the CAD/RMS file upload, either from a repeating timer
 * or on request. Start and SetSyncSettings replace the settings under settingsLocker and rebuild
 * the timer. Every timer tick and every SyncImmediately call goes through the same isActive gate,
 * then RunSync runs on the thread pool. A run checks that the file exists and that its MD5 differs
 * from the stored hash, signs in to the vault, turns each CSV row into a record, sends them all in
 * one request and only then stores the new hash. RunSync sets isError from the outcome and clears
 * isActive.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Dallerex.CadRmsSync.Service.Dto;
using Dallerex.CadRmsSync.Service.Services;
using Dallerex.Logger.Helpers;
using Dallerex.SyncTools.Helpers;
using VaultAPI.Client;
using VaultAPI.Dto;

namespace Dallerex.CadRmsSync.Service
{
    /// <summary>
    /// Keeps the current settings, runs the CAD/RMS sync on its schedule and on demand, and reports
    /// the state of the runs. One run at a time; the last finished run decides IsError.
    /// </summary>
    public class CadRmsSyncServiceClient : ICadRmsSyncServiceClient
    {
        private readonly ISyncConfigurationProvider configurationProvider;
        private readonly ICsvParsingService csvParsingService;
        /// <summary>
        /// Guards settings and scheduleTimer; Start, SetSyncSettings, Stop and GetSyncSettings all
        /// take it.
        /// </summary>
        private readonly object settingsLocker = new object();
        private CadRmsSyncSettings settings;
        private Timer scheduleTimer;
        /// <summary>
        /// 1 while a run is in progress, 0 otherwise; it is changed only through Interlocked, so
        /// checking and claiming it happen in one step.
        /// </summary>
        private int isActive;
        /// <summary>
        /// Written by the run's worker thread and read by GetSyncState on callers' threads;
        /// volatile so readers see the latest value.
        /// </summary>
        private volatile bool isError;

        public CadRmsSyncServiceClient(ISyncConfigurationProvider configurationProvider, ICsvParsingService csvParsingService)
        {
            this.configurationProvider = configurationProvider;
            this.csvParsingService = csvParsingService;
        }

        public void Start()
        {
            // The settings are read and logged before the lock, so the lock covers only the swap
            // and the timer rebuild.
            var current = configurationProvider.ReadSettings();
            current.DumpToLog();
            lock (settingsLocker)
            {
                settings = current;
                RestartSchedule();
            }
        }

        public CadRmsSyncSettings GetSyncSettings()
        {
            lock (settingsLocker)
            {
                return settings;
            }
        }

        public bool SetSyncSettings(CadRmsSyncSettings newSettings)
        {
            // The settings are persisted first; when the write fails, the running settings and
            // schedule stay as they were and false is returned.
            if (!configurationProvider.WriteSettings(newSettings))
            {
                return false;
            }

            lock (settingsLocker)
            {
                settings = newSettings;
                // The schedule restarts from now, so any settings change, even one that keeps the
                // interval, pushes the next run a full interval away.
                RestartSchedule();
            }
            DallerexLogger.Info("CAD-RMS sync settings changed.");
            newSettings.DumpToLog();
            return true;
        }

        public bool SyncImmediately()
        {
            // Only one run at a time: a request while a run is going starts nothing.
            if (Interlocked.CompareExchange(ref isActive, 1, 0) != 0)
            {
                DallerexLogger.Info("CAD-RMS sync is already running.");
                return false;
            }

            // The run goes to the thread pool, so true only means a run was started, not that it
            // succeeded; the outcome shows later through GetSyncState.
            Task.Run(() => RunSync());
            return true;
        }

        public SyncState GetSyncState()
        {
            // The two flags are read separately, not as one snapshot.
            return new SyncState { IsActive = isActive == 1, IsError = isError };
        }

        public void Stop()
        {
            lock (settingsLocker)
            {
                // Only the timer is stopped; a run already in progress continues, and
                // SyncImmediately still starts runs after Stop.
                scheduleTimer?.Dispose();
                scheduleTimer = null;
            }
        }

        /// <summary>
        /// The first scheduled run comes one interval from now; a zero interval schedules none.
        /// </summary>
        private void RestartSchedule()
        {
            // Called with settingsLocker held. The old timer is disposed first so only one
            // schedule exists at a time.
            scheduleTimer?.Dispose();
            scheduleTimer = null;
            var interval = settings.SyncTime;
            if (interval > TimeSpan.Zero)
            {
                // Due time and period are both the interval: with SyncTime 00:15:00 the first tick
                // comes 15 minutes after the restart, then every 15 minutes. Each tick goes
                // through SyncImmediately, so a tick during a long run starts nothing and the next
                // chance is one interval later.
                scheduleTimer = new Timer(_ => SyncImmediately(), null, interval, interval);
                DallerexLogger.Info($"Next CAD-RMS sync is scheduled in {interval}.");
            }
        }

        private void RunSync()
        {
            try
            {
                DallerexLogger.Info("CAD-RMS sync started.");
                // The settings reference is taken once, so a SetSyncSettings call that swaps in a
                // new object during the run does not affect it.
                isError = !Sync(GetSyncSettings());
            }
            catch (Exception e)
            {
                // Any exception from the run ends up here as an error run, for example an unknown
                // TimeZoneId making FindSystemTimeZoneById throw.
                DallerexLogger.LogError("CAD-RMS sync failed", e);
                isError = true;
            }
            finally
            {
                // Cleared in finally so that a failed run does not block later ones.
                Interlocked.Exchange(ref isActive, 0);
                DallerexLogger.Info($"CAD-RMS sync finished{(isError ? " with an error" : string.Empty)}.");
            }
        }

        /// <summary>
        /// One sync run. Returns false when the run failed; an unchanged file is not sent again and
        /// counts as success.
        /// </summary>
        private bool Sync(CadRmsSyncSettings current)
        {
            if (!File.Exists(current.FileLocation))
            {
                DallerexLogger.LogError($"CAD-RMS file [{current.FileLocation}] was not found.", null);
                return false;
            }

            // The whole file is read into memory to hash it; the parser below reads the file again
            // from disk.
            var fileHash = Md5Helper.CalcMD5(File.ReadAllBytes(current.FileLocation));
            // The stored hash is written only after a successful send, so a file whose last send
            // failed is sent again on the next run.
            if (fileHash == configurationProvider.ReadFileHash())
            {
                DallerexLogger.Info("CAD-RMS file has not changed since the last sync; nothing to send.");
                return true;
            }

            var client = new VaultClient();
            try
            {
                // A failed sign-in is logged and ends the run as failed instead of throwing to
                // RunSync.
                client.Initialize(current.AccountName, CadRmsSyncSettings.Login, current.AccessToken);
            }
            catch (Exception e)
            {
                DallerexLogger.LogError($"Sign-in to [{current.AccountName}] failed", e);
                return false;
            }

            var active = client.CheckForActive();
            if (active != SyncResult.Ok)
            {
                DallerexLogger.LogError($"CAD-RMS sync is not available for the account: {active}.", null);
                return false;
            }

            // The flags come from the settings; the records are added row by row below.
            var dto = new SyncCadRmsDto
            {
                UseId = current.FieldsMap.UseId,
                UseStopTime = current.FieldsMap.UseStopTime,
                TimeDelay = current.TimeDelay,
                CategoryWinStrategy = current.FieldsMap.CategoryWinStrategy,
                ReportNumberWinStrategy = current.FieldsMap.ReportNumberWinStrategy,
                EventNumberWinStrategy = current.FieldsMap.EventNumberWinStrategy
            };

            // An empty TimeZoneId means the machine's local zone.
            var timeZone = string.IsNullOrEmpty(current.TimeZoneId)
                ? TimeZoneInfo.Local
                : TimeZoneInfo.FindSystemTimeZoneById(current.TimeZoneId);
            var table = csvParsingService.Parse(current.FileLocation);
            for (var i = 0; i < table.Rows.Count; i++)
            {
                // Rows that ToRecord rejects are skipped and do not fail the run. The number used
                // in messages is the row index plus 2, so index 0 is reported as row 2.
                var record = ToRecord(table.Rows[i], current, timeZone, i + 2);
                if (record != null)
                {
                    dto.Records.Add(record);
                }
            }

            DallerexLogger.Info($"Sending {dto.Records.Count} CAD-RMS records.");
            // All records go in one request, which is sent even when every row was skipped and the
            // list is empty.
            var result = client.SyncCadRms(dto);
            if (result != SyncResult.Ok)
            {
                DallerexLogger.LogError($"CAD-RMS sync request failed: {result}.", null);
                return false;
            }

            // Written last, after the service has accepted the data.
            configurationProvider.WriteFileHash(fileHash);
            return true;
        }

        /// <summary>
        /// Builds a record from a row, or null (logged) when the row has no login/id or no readable
        /// start time.
        /// </summary>
        private static CadRmsRecord ToRecord(DataRow row, CadRmsSyncSettings current, TimeZoneInfo timeZone, int lineNumber)
        {
            // Every field is read through Cell, so an unmapped or missing column yields an empty
            // string rather than an exception.
            var map = current.FieldsMap;
            var record = new CadRmsRecord
            {
                LoginOrId = Cell(row, map.LoginOrId),
                ReportNumber = Cell(row, map.ReportNumber),
                EventNumber = Cell(row, map.EventNumber)
            };

            if (string.IsNullOrWhiteSpace(record.LoginOrId))
            {
                DallerexLogger.LogWarning($"CAD-RMS row {lineNumber} skipped: no login or id.");
                return null;
            }

            if (!TryReadUtcTime(Cell(row, map.StartTime), timeZone, out var startTime))
            {
                DallerexLogger.LogWarning($"CAD-RMS row {lineNumber} skipped: start time [{Cell(row, map.StartTime)}] can't be read.");
                return null;
            }
            record.StartTime = startTime;

            // The stop time is read only when the mapping enables it; an unreadable stop time only
            // logs a warning, and the record is kept without one.
            if (map.UseStopTime)
            {
                if (TryReadUtcTime(Cell(row, map.StopTime), timeZone, out var stopTime))
                {
                    record.StopTime = stopTime;
                }
                else
                {
                    DallerexLogger.LogWarning($"CAD-RMS row {lineNumber}: stop time [{Cell(row, map.StopTime)}] can't be read.");
                }
            }

            // The lookup key is the trimmed, lower-cased cell; an unmapped or empty category gives
            // an empty Category and does not skip the row.
            var category = Cell(row, map.Category).Trim().ToLowerInvariant();
            record.Category = current.CategoryMap.CadRmsToDallerexNormal.TryGetValue(category, out var mapped)
                ? mapped
                : string.Empty;

            return record;
        }

        /// <summary>
        /// The cell of the mapped column; empty when the mapping is empty, the column is missing or
        /// the row is shorter.
        /// </summary>
        private static string Cell(DataRow row, string columnName)
        {
            if (string.IsNullOrEmpty(columnName) || !row.Table.Columns.Contains(columnName))
            {
                return string.Empty;
            }

            // A cell that is not a string, DBNull included, reads as empty.
            return row[columnName] as string ?? string.Empty;
        }

        /// <summary>
        /// Reads a time given in the settings' time zone and converts it to UTC.
        /// </summary>
        private static bool TryReadUtcTime(string text, TimeZoneInfo timeZone, out DateTime utcTime)
        {
            utcTime = default(DateTime);
            // Parsed with the invariant culture, so a value such as 03/14/2021 10:30 is read month
            // first.
            if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var localTime))
            {
                return false;
            }

            try
            {
                // The kind is forced to Unspecified so the value is taken as wall-clock time in
                // timeZone; ConvertTimeToUtc throws ArgumentException when a Local-kind value is
                // paired with another zone. Example: 10:30 in a zone at UTC-5 becomes 15:30 UTC.
                utcTime = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(localTime, DateTimeKind.Unspecified), timeZone);
                return true;
            }
            catch (ArgumentException)
            {
                // A time that does not exist in the zone (skipped by a daylight saving change).
                return false;
            }
        }
    }
}
