/*
 * Backs a wizard settings page: it loads the sync settings from the Windows service, lets the user
 * edit account, token, CSV file, time zone, sync time and delay, and checks them in its
 * finalization step. LongInitialization and LongFinalization do blocking service and network calls
 * and push every UI-visible change through DispatcherHelper. Initialization fetches the settings
 * once and keeps the returned object in SyncSettingsHolder.Settings. Finalization tests the web
 * API and the CSV path, then writes the edited values into that same object, so initialization
 * must have loaded it first; nothing here sends the settings back to the service.
 */
namespace Dallerex.CadRmsSync.Tool.ViewModel.Pages
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Windows.Input;

    using GalaSoft.MvvmLight.Command;

    using Dallerex.CadRmsSync.Service.Dto;
    using Dallerex.CadRmsSync.Tool.ConfigurationClient;
    using Dallerex.CadRmsSync.Tool.Services;
    using Dallerex.Logger.Helpers;
    using Dallerex.MvvmWizard.ViewModel.Base;
    using Dallerex.MvvmWizard.ViewModel.Commands;
    using Dallerex.SyncTools.Helpers;
    using Dallerex.SyncTools.ObjectContainer;

    using VaultAPI.Client;
    using VaultAPI.Dto;

    using GalaSoft.MvvmLight.Threading;

    public class SettingsViewModel : BaseFormViewModel
    {
        private string accountName;
        private string accessToken;
        private string fileLocation;
        private string selectedTimeZone;
        private DateTime syncTime;
        private int timeDelay;
        /// <summary>
        /// Read on the worker thread in LongInitialization and written inside a dispatched lambda
        /// on the UI thread, hence volatile. Once set, later initializations skip the fetch, so
        /// returning to the page keeps the user's edits.
        /// </summary>
        private volatile bool settingsHasRead;

        [Required(ErrorMessage = "Field 'AccountName' is required.")]
        public string AccountName
        {
            get
            {
                return this.accountName;
            }

            set
            {
                this.accountName = value;
                this.OnPropertyChanged("AccountName");
            }
        }

        [Required(ErrorMessage = "Field 'AccessToken' is required.")]
        public string AccessToken
        {
            get
            {
                return this.accessToken;
            }

            set
            {
                this.accessToken = value;
                this.OnPropertyChanged("AccessToken");
            }
        }

        /// <summary>
        /// MaxLength on a string counts characters, so paths longer than 250 characters fail
        /// validation.
        /// </summary>
        [Required(ErrorMessage = "Field 'File' is required.")]
        [MaxLength(250, ErrorMessage = "Maximum length is 250")]
        public string FileLocation
        {
            get
            {
                return this.fileLocation;
            }

            set
            {
                this.fileLocation = value;
                this.OnPropertyChanged("FileLocation");
            }
        }

        /// <summary>
        /// Each tuple is (time zone Id, display name); SelectedTimeZone holds the Item1 value.
        /// </summary>
        private ObservableCollection<Tuple<string, string>> timeZones =
            new ObservableCollection<Tuple<string, string>>();

        public ObservableCollection<Tuple<string, string>> TimeZones
        {
            get
            {
                return this.timeZones;
            }

            set
            {
                this.timeZones = value;
                this.OnPropertyChanged("TimeZones");
            }
        }

        /// <summary>
        /// MinLength treats null as valid, so the setter turns null into an empty string, which
        /// this attribute then rejects.
        /// </summary>
        [MinLength(1, ErrorMessage = "TimeZone is required")]
        public string SelectedTimeZone
        {
            get
            {
                return this.selectedTimeZone;
            }

            set
            {
                this.selectedTimeZone = value ?? string.Empty;
                this.OnPropertyChanged("SelectedTimeZone");
            }
        }
        
        public DateTime SyncTime
        {
            get
            {
                return this.syncTime;
            }

            set
            {
                // Only hour and minute survive; for example 2015-01-01 07:45:30 becomes today's
                // date at 07:45:00.
                this.syncTime = this.TruncateTime(value);
                this.OnPropertyChanged("SyncTime");
            }
        }

        private DateTime TruncateTime(DateTime value)
        {
            // Seconds and milliseconds are dropped because the constructor gets 0 seconds and no
            // millisecond part.
            return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, value.Hour, value.Minute, 0);
        }

        /// <summary>
        /// Required can never fail on a non-nullable int, so Range is the effective check here.
        /// </summary>
        [Range(0, 999, ErrorMessage = "Must be between 0 and 999")]
        [Required(ErrorMessage = "Field 'TimeDelay' is required.")]
        public int TimeDelay
        {
            get
            {
                return this.timeDelay;
            }

            set
            {
                this.timeDelay = value;
                this.OnPropertyChanged("TimeDelay");
            }
        }

        public ICommand SelectFileLocationCommand { get; set; }

        public RelayCommand<KeyEventArgs> DateTimeKeyDown { get; set; }
        
        public SettingsViewModel()
            : base("Settings")
        {
            this.SelectFileLocationCommand = new DelegateCommand(this.OnSelectFileLocation);
            this.DateTimeKeyDown = new RelayCommand<KeyEventArgs>(this.OnDateTimeKeyDown);

            // The setter replaces the date with today's, so only the 00:00 time of this value
            // matters.
            this.SyncTime = new DateTime(2015, 1, 1, 0, 0, 0);
            this.TimeDelay = 0;
        }

        private void UpdateCurrentSettings(CadRmsSyncSettings settings)
        {
            // Keeps a reference to the service's object; LongFinalization later changes this same
            // instance.
            SyncSettingsHolder.Settings = settings;

            this.AccountName = settings.AccountName;
            this.AccessToken = settings.AccessToken;
            this.FileLocation = settings.FileLocation;
            
            // The list is rebuilt from the system's time zones on each call, so repeated loads
            // don't duplicate entries.
            this.TimeZones.Clear();

            foreach (TimeZoneInfo timeZone in TimeZoneInfo.GetSystemTimeZones())
            {
                this.TimeZones.Add(new Tuple<string, string>(timeZone.Id, timeZone.DisplayName));
            }

            // A saved id that matches a system zone ignoring case is replaced by the list's
            // spelling; an unknown or blank id falls back to the local zone. Example: "pacific
            // standard time" selects "Pacific Standard Time".
            if (!string.IsNullOrWhiteSpace(settings.TimeZoneId))
            {
                var savedTimeZone = this.TimeZones.FirstOrDefault(x => string.Equals(x.Item1, settings.TimeZoneId, StringComparison.InvariantCultureIgnoreCase));
                var defaultId = TimeZoneInfo.Local.Id;
                if (savedTimeZone != null)
                {
                    defaultId = savedTimeZone.Item1;
                }

                this.SelectTimeZoneId(defaultId);
            }
            else
            {
                var defaultId = TimeZoneInfo.Local.Id;
                this.SelectTimeZoneId(defaultId);
            }

            // settings.SyncTime is a TimeSpan; its ticks give a DateTime that far past 0001-01-01,
            // and the setter then moves it to today. Example: 02:30 becomes today at 02:30.
            this.SyncTime = new DateTime(settings.SyncTime.Ticks);
            this.TimeDelay = settings.TimeDelay;
        }

        /// <summary>
        /// A null id falls back to the first list entry; with an empty list the selection stays as
        /// it was.
        /// </summary>
        private void SelectTimeZoneId(string timeZoneId)
        {
            if (timeZoneId != null)
            {
                this.SelectedTimeZone = timeZoneId;
            }
            else if (this.TimeZones.Any())
            {
                this.SelectedTimeZone = this.TimeZones[0].Item1;
            }
        }

        public override bool IsPageValid()
        {
            // The page counts as valid only when validation passes, no long operation is running
            // and the initial load did not fail.
            return this.IsValid && !this.IsBusy && !this.IsInitializationError;
        }

        public override void LongInitialization()
        {
            try
            {
                // From a worker thread this queues the lambda without waiting, so the busy display
                // may appear after the work below has started.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsBusy = true;
                    this.CanEdit = false;
                    this.WaitHeaderText = "Connecting";
                    this.WaitText = "Connecting to the CAD-RMS Sync Windows Service.";
                });

                CadRmsSyncSettings settings = null;
                // When settings were already loaded, the fetch is skipped and settings stays null;
                // the lambda below then skips UpdateCurrentSettings for the same reason.
                if (settingsHasRead == false)
                {
                    // we must give a service some time to boot
                    System.Threading.Tasks.Task.Delay(1000).Wait();
                    // If the service cannot be reached this throws, and the general catch marks
                    // initialization as failed.
                    settings = ClientEntrypoint.GetSyncSettings();
                }

                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    if (settingsHasRead == false)
                    {
                        this.UpdateCurrentSettings(settings);
                        // Set on the UI thread only after the fields are filled, so a failed fetch
                        // lets the next initialization try again.
                        settingsHasRead = true;
                    }
                    this.ErrorText = string.Empty;
                    this.IsInitializationError = false;
                    this.CanEdit = true;
                });
            }
            catch (OperationCanceledException x)
            {
                // Cancellation is only logged; it sets no error flag and no error text.
                DallerexLogger.LogDebug("SettingsPageViewModel.LongInitialization - cancelled", x);
            }
            catch (Exception x)
            {
                DallerexLogger.LogError("SettingsPageViewModel.LongInitialization", x);
                DispatcherHelper.CheckBeginInvokeOnUI(
                    () =>
                        {
                            this.IsInitializationError = true;
                            this.ErrorText = "CAD-RMS Sync Windows Service is unavailable.";
                            this.CanEdit = false;
                        });
            }
            finally
            {
                DispatcherHelper.CheckBeginInvokeOnUI(
                    () =>
                        {
                            this.IsBusy = false;
                            // ShouldRunFinalization is set on every path, whether the load
                            // succeeded, failed or was cancelled.
                            this.ShouldRunFinalization = true;
                        });
            }

        }

        public override void LongFinalization()
        {
            try
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsBusy = true;
                    this.CanEdit = false;
                    this.WaitHeaderText = "Testing connection";
                    this.WaitText = "Testing connection to the DALLEREX Solution.";
                });

                // Account name and token go into the shared settings before any check, so they are
                // stored even when a check below fails.
                SyncSettingsHolder.Settings.AccountName = AccountNameHelper.UpdateAccountName(this.AccountName);
                SyncSettingsHolder.Settings.AccessToken = this.AccessToken;

                string apiErrorText;
                // Each failed check leaves editing enabled, sets the finalization error and
                // returns before the time zone, file, sync time and delay are written;
                // ShouldRunFinalization is left unchanged.
                if (VaultClient.CheckAPIAccess(
                    SyncSettingsHolder.Settings.AccountName,
                    CadRmsSyncSettings.Login,
                    SyncSettingsHolder.Settings.AccessToken,
                    out apiErrorText) == false)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            this.CanEdit = true;
                            this.IsFinalizationError = true;
                            this.ErrorText = string.Format("Unable to connect to DALLEREX Web Server: {0}", apiErrorText);
                        });
                    // Returning inside try still runs finally, which clears IsBusy.
                    return;
                }

                VaultClient client = new VaultClient();
                client.Initialize(
                    SyncSettingsHolder.Settings.AccountName,
                    CadRmsSyncSettings.Login,
                    SyncSettingsHolder.Settings.AccessToken);
                // Only Error and SyncDisabled stop the step here; any other result continues to
                // the file check.
                SyncResult result = client.CheckForActive();

                if (result == SyncResult.Error)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            this.CanEdit = true;
                            this.IsFinalizationError = true;
                            this.ErrorText = "Unable to check Sync settings on the DALLEREX Web Server.";
                        });
                    return;
                }

                if (result == SyncResult.SyncDisabled)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            this.CanEdit = true;
                            this.IsFinalizationError = true;
                            this.ErrorText = "Sync is disabled on the DALLEREX Web Site.";
                        });
                    return;
                }

                // Reads the backing field, which holds the same value as FileLocation.
                if (File.Exists(this.fileLocation) == false)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(
                        () =>
                            {
                                // This failure path alone copies the stored account name, as
                                // returned by UpdateAccountName, back into the visible field.
                                this.AccountName = SyncSettingsHolder.Settings.AccountName;
                                this.CanEdit = true;
                                this.IsFinalizationError = true;
                                this.ErrorText = "Export File (CSV) doesn't exist.";
                            });
                    return;
                }

                SyncSettingsHolder.Settings.TimeZoneId = this.SelectedTimeZone;
                SyncSettingsHolder.Settings.FileLocation = this.FileLocation;
                // Converts back to a time of day: a SyncTime of today 07:45 is stored as 07:45:00.
                SyncSettingsHolder.Settings.SyncTime = new TimeSpan(this.syncTime.Hour, this.syncTime.Minute, 0);
                SyncSettingsHolder.Settings.TimeDelay = this.TimeDelay;

                DispatcherHelper.CheckBeginInvokeOnUI(
                                   () =>
                                   {
                                       this.ErrorText = string.Empty;
                                       this.IsFinalizationError = false;
                                       // ShouldRunFinalization is cleared only when every check
                                       // has passed and all values are written.
                                       this.ShouldRunFinalization = false;
                                       this.CanEdit = true;
                                   });
            }
            catch (OperationCanceledException x)
            {
                DallerexLogger.LogDebug("SettingsPageViewModel.LongFinalization - cancelled", x);
            }
            catch (Exception x)
            {
                // A failure here sets no new ErrorText, so whatever text was shown before stays
                // visible.
                DispatcherHelper.CheckBeginInvokeOnUI(
                    () =>
                        {
                            this.IsFinalizationError = true;
                            this.CanEdit = true;
                            this.ShouldRunFinalization = true;
                        });

                DallerexLogger.LogError("SettingsPageViewModel.LongFinalization", x);
            }
            finally
            {
                // Clears the busy state on every path, including the early returns.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsBusy = false;
                });
            }
        }

        private void OnSelectFileLocation(object obj)
        {
            // The command parameter is the dialog's starting name; a non-string parameter gives
            // null.
            var fileName = obj as string;
            // Resolved anew on each call, and FileName is read from that same instance after the
            // dialog closes.
            var openFileService = ObjectContainer.Resolve<IOpenFileService>();
            if (openFileService.SelectFile(fileName))
            {
                this.FileLocation = openFileService.FileName;
            }
        }

        private void OnDateTimeKeyDown(KeyEventArgs e)
        {
            // Up and Down pass through while every other key is marked handled, so typing into the
            // control is blocked and the arrow keys remain the only keyboard way to change the
            // value.
            if (e.Key == Key.Up || e.Key == Key.Down) return;
            e.Handled = true;
        }
    }
}
