/*
 * Abstract base for wizard form pages that recomputes IsValid after each reported property change
 * and raises events for listeners. The constructor runs the check once with an empty name, so
 * IsValid is set before any property changes.
 */
using System;

using System.Windows;

namespace Dallerex.MvvmWizard.ViewModel.Base
{
    public abstract class BaseFormViewModel : ValidatedPageViewModel
    {
        bool isValid = false;
        
        public bool IsValid 
        {
            get { return isValid; }
            protected set
            {
                isValid = value;
                OnPropertyChanged("IsValid");
            }
           
        }
       
        public string FormName { get; }
    

        protected BaseFormViewModel(string formName)
        {
            FormName = formName;
            PropertyChangedCompleted(String.Empty);
        }

        protected sealed override void PropertyChangedCompleted(string propertyName)
        {
            // A change reported for IsValid itself does not start another check.
            if (propertyName != "IsValid")
            {
                 // Example: no error text and 4 of 4 validated properties gives true; 3 of 4 gives
                 // false.
                 if (string.IsNullOrEmpty(Error) && ValidPropertiesCount == TotalPropertiesWithValidationCount)
                {
                    IsValid = true;
                }
                else
                {
                    IsValid = false;
                }
                OnSomethingChanged?.Invoke(null, null);
                if (propertyName== "ShouldRunFinalization" || propertyName == "IsFinalizationError")
                {
                    OnFinalizationDone?.Invoke(null, null);
                }
            }         
        }

        public event EventHandler<EventArgs> OnSomethingChanged, OnFinalizationDone;

        public override void LongFinalizationBeforePageNumber() { }

        
    }
}
