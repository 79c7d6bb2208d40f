using System.ComponentModel;

namespace Dallerex.MvvmWizard.ViewModel.Base
{
    /// <summary>
    /// Base of every wizard page: change notification, the page's set-up hook and the flags the
    /// wizard reads before it moves on or back.
    /// </summary>
    public abstract class BasePageViewModel : INotifyPropertyChanged
    {
        private bool allowedGoBack;
        private bool shouldRunFinalization;

        protected BasePageViewModel()
        {
            Initialize();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool AllowedGoBack
        {
            get { return allowedGoBack; }
            set
            {
                allowedGoBack = value;
                OnPropertyChanged(nameof(AllowedGoBack));
            }
        }

        /// <summary>
        /// Set by the page when leaving it must first run LongFinalization; the page clears it when
        /// the finalization succeeded. Raised on every set, so the wizard also hears a repeated value.
        /// </summary>
        public bool ShouldRunFinalization
        {
            get { return shouldRunFinalization; }
            set
            {
                shouldRunFinalization = value;
                OnPropertyChanged(nameof(ShouldRunFinalization));
            }
        }

        /// <summary>
        /// Runs once from the constructor, before the derived constructors.
        /// </summary>
        protected virtual void Initialize()
        {
        }

        public abstract bool IsPageValid();

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            PropertyChangedCompleted(propertyName);
        }

        /// <summary>
        /// Called after the PropertyChanged handlers for every raised property.
        /// </summary>
        protected virtual void PropertyChangedCompleted(string propertyName)
        {
        }
    }
}
