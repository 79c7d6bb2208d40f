/*
 * Base for wizard page view models that validate their own properties through data annotations and
 * run a long initialization on a background task. At construction, reflection collects every
 * public property carrying a ValidationAttribute. The IDataErrorInfo members and
 * ValidPropertiesCount check those attributes against the live property values on each call.
 * Initialize builds a command that starts LongInitialization on a new task, and
 * InitializationCompleted, meant to run once that task ends, refreshes command state on the UI
 * thread and disposes the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Threading;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;

namespace Dallerex.MvvmWizard.ViewModel.Base
{
    public abstract class ValidatedPageViewModel : BasePageViewModel, IDataErrorInfo
    {
        #region Validation properties and methods
        /// <summary>
        /// Getter for each validated property name, built over its PropertyInfo so the indexer can
        /// read the current value by name.
        /// </summary>
        private readonly Dictionary<string, Func<ValidatedPageViewModel, object>> propertyGetters;
        /// <summary>
        /// Attributes for each validated property; it has the same keys as propertyGetters, which
        /// Error relies on when it indexes propertyGetters with each validator key.
        /// </summary>
        private readonly Dictionary<string, ValidationAttribute[]> validators;
        /// <summary>
        /// One shared context whose object instance is this view model, passed to every
        /// GetValidationResult call.
        /// </summary>
        private ValidationContext ValidationContext { get; set; }
        #endregion

        /// <summary>
        /// Task running LongInitialization; the command sets it and InitializationCompleted nulls
        /// it again.
        /// </summary>
        protected Task initializationTask;
        #region Initialization properties and methods
        protected ICommand initializationCommand;

        public ICommand RunInitialization => initializationCommand;
        public abstract void LongInitialization();
        #endregion

        #region Finalization properties and methods
        public abstract void LongFinalization();
        public abstract void LongFinalizationBeforePageNumber();
        #endregion

        protected ValidatedPageViewModel()
        {
            ValidationContext = new ValidationContext(this, null, null);

            // Inherited attributes count too (GetCustomAttributes with true), and properties with
            // none are left out of both dictionaries. GetType returns the derived type even in
            // this base constructor, so derived properties are found.
            validators = GetType()
                .GetProperties()
                .Where(p => GetValidations(p).Length != 0)
                .ToDictionary(p => p.Name, GetValidations);

            propertyGetters = GetType()
                .GetProperties()
                .Where(p => GetValidations(p).Length != 0)
                .ToDictionary(p => p.Name, GetValueGetter);

            SpinnerOpacity = 1;
            AllowedGoBack = true;
        }

        protected override void Initialize()
        {
            // Each execution creates and starts a fresh task and overwrites initializationTask;
            // the command can always execute.
            initializationCommand = new RelayCommand(() =>
                {
                    initializationTask = new Task(LongInitialization);
                    initializationTask.Start();
                },
                () => true);
        }

        /// <summary>
        /// Must run only after initializationTask has finished, because Task.Dispose throws
        /// InvalidOperationException on a task that is still running.
        /// </summary>
        protected void InitializationCompleted(Task t)
        {
            // CommandManager is refreshed on the UI thread so CanExecute bindings query again;
            // CheckBeginInvokeOnUI runs the action inline when already on that thread, otherwise
            // it queues it.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (!IsBusy)
                {
                    CommandManager.InvalidateRequerySuggested();
                }
            });
            // Runs right away rather than inside the queued UI callback, so the field may already
            // be null when that callback runs.
            CleanupTask(ref initializationTask);
        }

        /// <summary>
        /// Takes the field by ref, so nulling it here clears the caller's field itself.
        /// </summary>
        private void CleanupTask(ref Task task)
        {
            if (task != null)
            {
                task.Dispose();
                task = null;
            }
        }

        #region Properties

        /// <summary>
        /// Volatile so that a value written on the background task is seen by the UI thread. It
        /// starts true, so a page counts as busy until something clears it.
        /// </summary>
        private volatile bool isBusy = true;
        private volatile bool isInitializationError;
        private volatile bool isFinalizationError;
        private int validationExceptionCount;
        private string errorText;
        private bool canEdit;
        private double spinnerOpacity;
        private string waitHeaderText = string.Empty;
        private string waitText = string.Empty;
        private TimeSpan displayBusyIndicatorAfter = TimeSpan.FromMilliseconds(10.0);

        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                // PropertyChanged is raised only on an actual change.
                if (value != isBusy)
                {
                    isBusy = value;
                    OnPropertyChanged(nameof(IsBusy));
                }
            }
        }

        public bool IsInitializationError
        {
            get { return isInitializationError; }
            set
            {
                if (value != isInitializationError)
                {
                    isInitializationError = value;
                    OnPropertyChanged(nameof(IsInitializationError));
                    // IsLastError has no setter of its own, so both error setters announce it.
                    OnPropertyChanged(nameof(IsLastError));
                }
            }
        }

        public bool IsLastError => isInitializationError || isFinalizationError;

        public bool IsFinalizationError
        {
            get { return isFinalizationError; }
            set
            {
                if (value != isFinalizationError)
                {
                    isFinalizationError = value;
                    OnPropertyChanged(nameof(IsFinalizationError));
                    OnPropertyChanged(nameof(IsLastError));
                }
            }
        }


        #region Validation

        public string this[string propertyName]
        {
            get
            {
                // Unknown names and properties without validation attributes return an empty
                // string, which IDataErrorInfo treats as no error.
                if (propertyGetters.ContainsKey(propertyName))
                {
                    var propertyValue = propertyGetters[propertyName](this);
                    var errors = validators[propertyName]
                        .Where(v => v.GetValidationResult(propertyValue, ValidationContext) != ValidationResult.Success)
                        .Select(v => v.ErrorMessage).ToArray();

                    // All failing messages for the property, one per line; a Required failure plus
                    // a StringLength failure give two lines.
                    return string.Join(Environment.NewLine, errors);
                }
                return string.Empty;
            }
        }

        public string Error
        {
            get
            {
                // Same check as the indexer, but across every validated property, with all
                // messages joined in dictionary order.
                var strings = from validator in validators
                    from attribute in validator.Value
                    where
                        attribute.GetValidationResult(
                            propertyGetters[validator.Key](this),
                            ValidationContext
                        ) != ValidationResult.Success
                    select
                        attribute.ErrorMessage;

                return string.Join(Environment.NewLine, strings.ToArray());
            }
        }

        /// <summary>
        /// Counts properties whose attributes all pass, then subtracts the count reported through
        /// ValidationExceptionsChanged; 3 passing properties and 1 exception give 2. It calls
        /// IsValid without the ValidationContext, unlike the indexer.
        /// </summary>
        public int ValidPropertiesCount
            => validators.Where(validator => validator.Value.All(attribute => attribute.IsValid(propertyGetters[validator.Key](this))))
                   .Count() - validationExceptionCount;
        public int TotalPropertiesWithValidationCount => validators.Count;

        private ValidationAttribute[] GetValidations(PropertyInfo property)
            => (ValidationAttribute[])property.GetCustomAttributes(typeof(ValidationAttribute), true);

        /// <summary>
        /// The returned delegate calls reflection GetValue each time it runs; no value is cached.
        /// </summary>
        private Func<ValidatedPageViewModel, object> GetValueGetter(PropertyInfo property)
            => viewmodel => property.GetValue(viewmodel, null);

        /// <summary>
        /// The new count replaces the old one rather than adding to it; raising
        /// ValidPropertiesCount makes bindings recompute it.
        /// </summary>
        public void ValidationExceptionsChanged(int count)
        {
            validationExceptionCount = count;
            OnPropertyChanged(nameof(ValidPropertiesCount));
        }
        #endregion

        /// <summary>
        /// Unlike IsBusy and the error flags, this and the setters below raise PropertyChanged on
        /// every assignment, even when the value is unchanged.
        /// </summary>
        public string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value;
                OnPropertyChanged(nameof(ErrorText));
            }
        }

        public bool CanEdit
        {
            get { return canEdit; }
            set
            {
                canEdit = value;
                OnPropertyChanged(nameof(CanEdit));
            }
        }

        public double SpinnerOpacity
        {
            get { return spinnerOpacity; }
            set
            {
                spinnerOpacity = value;
                OnPropertyChanged(nameof(SpinnerOpacity));
            }
        }

        public string WaitHeaderText
        {
            get { return waitHeaderText; }
            set
            {
                waitHeaderText = value;
                OnPropertyChanged(nameof(WaitHeaderText));
            }
        }

        public string WaitText
        {
            get { return waitText; }
            set
            {
                waitText = value;
                OnPropertyChanged(nameof(WaitText));
            }
        }

        public TimeSpan DisplayBusyIndicatorAfter
        {
            get { return displayBusyIndicatorAfter; }
            set
            {
                displayBusyIndicatorAfter = value;
                OnPropertyChanged(nameof(DisplayBusyIndicatorAfter));
            }
        }

        #endregion
    }
}
