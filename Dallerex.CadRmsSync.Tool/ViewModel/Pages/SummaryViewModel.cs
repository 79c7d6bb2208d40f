/*
 * Last wizard page. It shows the account, file and interval from SyncSettingsHolder.Settings and
 * asks the sync service, through ClientEntrypoint, for its state. LongInitialization copies the
 * settings, calls GetSyncState off the UI thread and shows the result as text; the refresh command
 * runs it again on the thread pool. The sync command asks the service to start a run, then reads
 * the state again. All bound changes go through DispatcherHelper.CheckBeginInvokeOnUI, and IsBusy
 * is set during each call and cleared in finally.
 */
namespace Dallerex.CadRmsSync.Tool.ViewModel.Pages
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;

    using GalaSoft.MvvmLight.Threading;

    using Dallerex.CadRmsSync.Service.Dto;
    using Dallerex.CadRmsSync.Tool.ConfigurationClient;
    using Dallerex.CadRmsSync.Tool.Services;
    using Dallerex.Logger.Helpers;
    using Dallerex.MvvmWizard.ViewModel.Base;
    using Dallerex.MvvmWizard.ViewModel.Commands;

    /// <summary>
    /// Last page of the wizard: shows the saved settings and the service's sync state, and starts a
    /// sync now.
    /// </summary>
    public class SummaryViewModel : BaseFormViewModel
    {
        private string accountName;
        private string fileLocation;
        private TimeSpan syncTime;
        private string syncStateText;

        public SummaryViewModel()
            : base("SummaryPage")
        {
            // Sync now is refused while a call is in progress or after the service could not be
            // reached. Refresh is refused only while busy, so it stays available for a retry after
            // a failure.
            this.SyncNowCommand = new DelegateCommand(this.OnSyncNow, x => !this.IsBusy && !this.IsInitializationError);
            this.RefreshStateCommand = new DelegateCommand(this.OnRefreshState, x => !this.IsBusy);
        }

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

        public TimeSpan SyncTime
        {
            get
            {
                return this.syncTime;
            }

            set
            {
                this.syncTime = value;
                this.OnPropertyChanged("SyncTime");
            }
        }

        public string SyncStateText
        {
            get
            {
                return this.syncStateText;
            }

            set
            {
                this.syncStateText = value;
                this.OnPropertyChanged("SyncStateText");
            }
        }

        public ICommand SyncNowCommand { get; }

        public ICommand RefreshStateCommand { get; }

        public override bool IsPageValid()
        {
            return this.IsValid && !this.IsBusy && !this.IsInitializationError;
        }

        public override void LongInitialization()
        {
            try
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsBusy = true;
                    // Unlike the mapping page, editing stays enabled; LongFinalization saves
                    // nothing from this page.
                    this.CanEdit = true;
                    this.WaitHeaderText = "Reading sync state";
                    this.WaitText = "Reading the sync state from the CAD-RMS Sync Windows Service.";
                    // These are the values the wizard pages hold now in the holder.
                    this.AccountName = SyncSettingsHolder.Settings.AccountName;
                    this.FileLocation = SyncSettingsHolder.Settings.FileLocation;
                    this.SyncTime = SyncSettingsHolder.Settings.SyncTime;
                });

                // Calls the Windows service; an exception such as an unreachable service goes to
                // the catch below.
                var state = ClientEntrypoint.GetSyncState();

                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.SyncStateText = DescribeState(state);
                    this.ErrorText = string.Empty;
                    this.IsInitializationError = false;
                });
            }
            catch (OperationCanceledException x)
            {
                DallerexLogger.LogDebug("SummaryViewModel.LongInitialization - cancelled", x);
            }
            catch (Exception x)
            {
                DallerexLogger.LogError("SummaryViewModel.LongInitialization", x);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsInitializationError = true;
                    // IsInitializationError stays true until a later refresh succeeds, which keeps
                    // the sync command and IsPageValid off.
                    this.ErrorText = "CAD-RMS Sync Windows Service is unavailable.";
                });
            }
            finally
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() => { this.IsBusy = false; });
            }
        }

        /// <summary>
        /// The last page has nothing to save when it is left.
        /// </summary>
        public override void LongFinalization()
        {
        }

        private void OnRefreshState(object obj)
        {
            // Reuses the whole initialization, so a refresh also copies the settings again and
            // clears or sets the error.
            Task.Run(() => this.LongInitialization());
        }

        private void OnSyncNow(object obj)
        {
            Task.Run(() =>
            {
                try
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        this.IsBusy = true;
                        this.WaitHeaderText = "Starting sync";
                        this.WaitText = "Asking the CAD-RMS Sync Windows Service to sync now.";
                    });

                    // false means the service already had a run going. The state is read right
                    // after, so it can show the new run as active or, for a short run, already
                    // finished.
                    var started = ClientEntrypoint.SyncImmediately();
                    var state = ClientEntrypoint.GetSyncState();

                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        this.SyncStateText = DescribeState(state);
                        this.ErrorText = started ? string.Empty : "A sync is already running.";
                    });
                }
                catch (Exception x)
                {
                    DallerexLogger.LogError("SummaryViewModel.OnSyncNow", x);
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // Only the message changes; the earlier state text stays as it was.
                        this.ErrorText = "CAD-RMS Sync Windows Service is unavailable.";
                    });
                }
                finally
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() => { this.IsBusy = false; });
                }
            });
        }

        /// <summary>
        /// Active is checked first. IsError comes from the last finished run, so it is shown only
        /// when no run is going. Example: IsActive false and IsError true give "The last sync ended
        /// with an error."
        /// </summary>
        private static string DescribeState(SyncState state)
        {
            if (state.IsActive)
            {
                return "A sync is running.";
            }

            return state.IsError ? "The last sync ended with an error." : "No sync is running; the last one ended without error.";
        }
    }
}
