/*
 * Wizard page for choosing which CSV column feeds each field of the sync. On each visit
 * LongInitialization reads the column names of the file chosen in SyncSettingsHolder.Settings and
 * publishes them for the drop-downs. On the first visit only, it also fills the page from the
 * saved FieldsMap. LongFinalization copies the page back into that same FieldsMap when the page is
 * left. The file is read off the UI thread, and every change to bound state is posted with
 * DispatcherHelper.CheckBeginInvokeOnUI; IsBusy, CanEdit and the error flags tell the wizard
 * whether the page can be used or left.
 */
namespace Dallerex.CadRmsSync.Tool.ViewModel.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using GalaSoft.MvvmLight.Threading;

    using Dallerex.CadRmsSync.Service.Dto;
    using Dallerex.CadRmsSync.Tool.Services;
    using Dallerex.Logger.Helpers;
    using Dallerex.MvvmWizard.ViewModel.Base;
    using Dallerex.SyncTools.ObjectContainer;

    using VaultAPI.Dto;

    /// <summary>
    /// Mapping fields page: reads the columns of the export file and lets each field of the sync
    /// be mapped to one of them; on leaving it writes them into SyncSettingsHolder.Settings.FieldsMap.
    /// </summary>
    public class MappingFieldsViewModel : BaseFormViewModel
    {
        /// <summary>
        /// Backing fields for the eleven FieldMappings values that the page copies in and out.
        /// </summary>
        private string startTime;
        private string stopTime;
        private string loginOrId;
        private string category;
        private string reportNumber;
        private string eventNumber;
        private bool useId;
        private bool useStopTime;
        private ConflictResolvingCategory categoryWinStrategy;
        private ConflictResolving reportNumberWinStrategy;
        private ConflictResolving eventNumberWinStrategy;
        /// <summary>
        /// Starts empty, so the column lists are blank until the first read finishes.
        /// </summary>
        private ObservableCollection<string> columnNames = new ObservableCollection<string>();

        /// <summary>
        /// Keeps a revisit of the page from overwriting the user's edits with the saved mapping.
        /// </summary>
        private volatile bool settingsHasRead;

        public MappingFieldsViewModel()
            : base("MappingFieldsPage")
        {
        }

        public ObservableCollection<string> ColumnNames
        {
            get
            {
                return this.columnNames;
            }

            set
            {
                this.columnNames = value;
                this.OnPropertyChanged("ColumnNames");
            }
        }

        /// <summary>
        /// Every value of the enum, for the strategy drop-downs; a new array is built on each read.
        /// </summary>
        public IEnumerable<ConflictResolvingCategory> CategoryWinStrategies =>
            (ConflictResolvingCategory[])Enum.GetValues(typeof(ConflictResolvingCategory));

        public IEnumerable<ConflictResolving> WinStrategies =>
            (ConflictResolving[])Enum.GetValues(typeof(ConflictResolving));

        [Required(ErrorMessage = "Field 'Start Time' is required.")]
        public string StartTime
        {
            get
            {
                return this.startTime;
            }

            set
            {
                this.startTime = value;
                this.OnPropertyChanged("StartTime");
            }
        }

        /// <summary>
        /// This rule depends on UseStopTime, which is why that setter also raises StopTime.
        /// </summary>
        [RequiredIf("UseStopTime", true, ErrorMessage = "Field 'Stop Time' is required.")]
        public string StopTime
        {
            get
            {
                return this.stopTime;
            }

            set
            {
                this.stopTime = value;
                this.OnPropertyChanged("StopTime");
            }
        }

        [Required(ErrorMessage = "Field 'Login or ID' is required.")]
        public string LoginOrId
        {
            get
            {
                return this.loginOrId;
            }

            set
            {
                this.loginOrId = value;
                this.OnPropertyChanged("LoginOrId");
            }
        }

        [Required(ErrorMessage = "Field 'Category' is required.")]
        public string Category
        {
            get
            {
                return this.category;
            }

            set
            {
                this.category = value;
                this.OnPropertyChanged("Category");
            }
        }

        /// <summary>
        /// No required rule applies here: a blank mapping is allowed, and the service reads a blank
        /// column name as an empty cell.
        /// </summary>
        public string ReportNumber
        {
            get
            {
                return this.reportNumber;
            }

            set
            {
                this.reportNumber = value;
                this.OnPropertyChanged("ReportNumber");
            }
        }

        public string EventNumber
        {
            get
            {
                return this.eventNumber;
            }

            set
            {
                this.eventNumber = value;
                this.OnPropertyChanged("EventNumber");
            }
        }

        /// <summary>
        /// True when the login-or-id column holds user ids rather than logins.
        /// </summary>
        public bool UseId
        {
            get
            {
                return this.useId;
            }

            set
            {
                this.useId = value;
                this.OnPropertyChanged("UseId");
            }
        }

        /// <summary>
        /// Raises StopTime too, since whether it is required depends on this flag.
        /// </summary>
        public bool UseStopTime
        {
            get
            {
                return this.useStopTime;
            }

            set
            {
                this.useStopTime = value;
                this.OnPropertyChanged("UseStopTime");
                this.OnPropertyChanged("StopTime");
            }
        }

        public ConflictResolvingCategory CategoryWinStrategy
        {
            get
            {
                return this.categoryWinStrategy;
            }

            set
            {
                this.categoryWinStrategy = value;
                this.OnPropertyChanged("CategoryWinStrategy");
            }
        }

        public ConflictResolving ReportNumberWinStrategy
        {
            get
            {
                return this.reportNumberWinStrategy;
            }

            set
            {
                this.reportNumberWinStrategy = value;
                this.OnPropertyChanged("ReportNumberWinStrategy");
            }
        }

        public ConflictResolving EventNumberWinStrategy
        {
            get
            {
                return this.eventNumberWinStrategy;
            }

            set
            {
                this.eventNumberWinStrategy = value;
                this.OnPropertyChanged("EventNumberWinStrategy");
            }
        }

        /// <summary>
        /// The page is valid only when its fields pass validation, no read is in progress and the
        /// last column read did not fail.
        /// </summary>
        public override bool IsPageValid()
        {
            return this.IsValid && !this.IsBusy && !this.IsInitializationError;
        }

        public override void LongInitialization()
        {
            try
            {
                // Bound properties are set through the dispatcher, which runs the action at once
                // when already on the UI thread and queues it otherwise.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsBusy = true;
                    this.CanEdit = false;
                    this.WaitHeaderText = "Reading columns";
                    this.WaitText = "Reading the column names of the export file (CSV).";
                });

                // The columns are read on every visit, since the file may have been changed on the
                // settings page.
                var columns = ObjectContainer.Resolve<ICsvColumnsService>().GetColumns(SyncSettingsHolder.Settings.FileLocation);
                // Also stored in SyncSettingsHolder.ColumnNames, so the latest read is kept
                // outside this page.
                SyncSettingsHolder.ColumnNames = columns;

                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // A new collection replaces the old one rather than being edited, so a mapped
                    // value that is no longer a column name stays in its property but is missing
                    // from the list.
                    this.ColumnNames = new ObservableCollection<string>(columns);

                    // Applied in the same UI action, after ColumnNames is replaced; it runs only
                    // once per view model instance.
                    if (settingsHasRead == false)
                    {
                        this.UpdateCurrentSettings(SyncSettingsHolder.Settings.FieldsMap);
                        settingsHasRead = true;
                    }

                    // Clears the message and flag left by an earlier failed read.
                    this.ErrorText = string.Empty;
                    this.IsInitializationError = false;
                    this.CanEdit = true;
                });
            }
            catch (OperationCanceledException x)
            {
                // A cancelled read changes no page state apart from what the finally block sets.
                DallerexLogger.LogDebug("MappingFieldsViewModel.LongInitialization - cancelled", x);
            }
            catch (Exception x)
            {
                // A failed read leaves the page locked: CanEdit is false and IsInitializationError
                // is true, which also makes IsPageValid false.
                DallerexLogger.LogError("MappingFieldsViewModel.LongInitialization", x);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsInitializationError = true;
                    this.ErrorText = "Unable to read the columns of the export file (CSV).";
                    this.CanEdit = false;
                });
            }
            finally
            {
                // Runs after success, failure and cancellation alike, so the page is never left
                // busy, and leaving it always writes the mapping back, even after a failed read.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    this.IsBusy = false;
                    // Leaving the page writes the mapping into the shared settings.
                    this.ShouldRunFinalization = true;
                });
            }
        }

        /// <summary>
        /// Copies all eleven values into the FieldsMap object held by SyncSettingsHolder.Settings,
        /// changing it in place rather than replacing it. These are plain assignments, so a blank
        /// property overwrites a saved column name.
        /// </summary>
        public override void LongFinalization()
        {
            var map = SyncSettingsHolder.Settings.FieldsMap;
            map.StartTime = this.StartTime;
            map.StopTime = this.StopTime;
            map.LoginOrId = this.LoginOrId;
            map.Category = this.Category;
            map.CategoryWinStrategy = this.CategoryWinStrategy;
            map.ReportNumber = this.ReportNumber;
            map.ReportNumberWinStrategy = this.ReportNumberWinStrategy;
            map.EventNumber = this.EventNumber;
            map.EventNumberWinStrategy = this.EventNumberWinStrategy;
            map.UseId = this.UseId;
            map.UseStopTime = this.UseStopTime;

            // ShouldRunFinalization goes back to false until the next initialization sets it
            // again.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                this.ErrorText = string.Empty;
                this.IsFinalizationError = false;
                this.ShouldRunFinalization = false;
            });
        }

        /// <summary>
        /// Each setter raises its own change notification; UseStopTime is set last and raises
        /// StopTime again.
        /// </summary>
        private void UpdateCurrentSettings(FieldMappings map)
        {
            this.StartTime = map.StartTime;
            this.StopTime = map.StopTime;
            this.LoginOrId = map.LoginOrId;
            this.Category = map.Category;
            this.CategoryWinStrategy = map.CategoryWinStrategy;
            this.ReportNumber = map.ReportNumber;
            this.ReportNumberWinStrategy = map.ReportNumberWinStrategy;
            this.EventNumber = map.EventNumber;
            this.EventNumberWinStrategy = map.EventNumberWinStrategy;
            this.UseId = map.UseId;
            this.UseStopTime = map.UseStopTime;
        }
    }
}
