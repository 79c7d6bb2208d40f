using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Dallerex.MvvmWizard.ViewModel.Base;
using Dallerex.MvvmWizard.ViewModel.Commands;
using GalaSoft.MvvmLight.Threading;

namespace Dallerex.MvvmWizard.ViewModel
{
    /// <summary>
    /// The wizard frame: the page sequence, the current page, and moving next and back. Leaving a
    /// page that asks for it runs the page's LongFinalization first; the wizard moves on once the
    /// page reports the finalization done without error. Entering a page runs its initialization.
    /// </summary>
    public class WizardViewModel : INotifyPropertyChanged
    {
        private readonly ObservableCollection<BaseFormViewModel> pages = new ObservableCollection<BaseFormViewModel>();
        private int currentPageIndex = -1;

        /// <summary>
        /// The page whose finalization was started by Next and has not yet reported success.
        /// </summary>
        private BaseFormViewModel finalizingPage;

        public WizardViewModel()
        {
            NextCommand = new DelegateCommand(OnNext, x => CanGoNext);
            BackCommand = new DelegateCommand(OnBack, x => CanGoBack);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<BaseFormViewModel> Pages => pages;

        public BaseFormViewModel CurrentPage => currentPageIndex >= 0 && currentPageIndex < pages.Count ? pages[currentPageIndex] : null;

        public int CurrentPageIndex => currentPageIndex;

        public bool IsOnFirstPage => currentPageIndex == 0;

        public bool IsOnLastPage => pages.Count > 0 && currentPageIndex == pages.Count - 1;

        public bool CanGoNext => CurrentPage != null && !IsOnLastPage && CurrentPage.IsPageValid();

        public bool CanGoBack => CurrentPage != null && currentPageIndex > 0 && CurrentPage.AllowedGoBack && !CurrentPage.IsBusy;

        public ICommand NextCommand { get; }

        public ICommand BackCommand { get; }

        /// <summary>
        /// Replaces the page sequence and opens the first page.
        /// </summary>
        public void SetPages(IEnumerable<BaseFormViewModel> newPages)
        {
            foreach (var page in pages)
            {
                page.OnSomethingChanged -= PageChanged;
                page.OnFinalizationDone -= PageFinalizationDone;
            }

            pages.Clear();
            foreach (var page in newPages)
            {
                page.OnSomethingChanged += PageChanged;
                page.OnFinalizationDone += PageFinalizationDone;
                pages.Add(page);
            }

            currentPageIndex = -1;
            finalizingPage = null;
            if (pages.Count > 0)
            {
                GoToPage(0);
            }
        }

        private void OnNext(object parameter)
        {
            var page = CurrentPage;
            if (!CanGoNext)
            {
                return;
            }

            if (page.ShouldRunFinalization)
            {
                finalizingPage = page;
                Task.Run(() => page.LongFinalization());
                return;
            }

            GoToPage(currentPageIndex + 1);
        }

        private void OnBack(object parameter)
        {
            if (!CanGoBack)
            {
                return;
            }

            finalizingPage = null;
            GoToPage(currentPageIndex - 1);
        }

        private void GoToPage(int index)
        {
            currentPageIndex = index;
            OnPropertyChanged(nameof(CurrentPage));
            OnPropertyChanged(nameof(CurrentPageIndex));
            OnPropertyChanged(nameof(IsOnFirstPage));
            OnPropertyChanged(nameof(IsOnLastPage));

            CurrentPage.RunInitialization.Execute(null);
            RequeryCommands();
        }

        /// <summary>
        /// Pages raise this with no sender whenever ShouldRunFinalization is set or IsFinalizationError
        /// changes, in either order; only the page being finalized counts, and only once it has
        /// cleared both flags.
        /// </summary>
        private void PageFinalizationDone(object sender, EventArgs e)
        {
            var page = finalizingPage;
            if (page == null || page != CurrentPage || page.ShouldRunFinalization || page.IsFinalizationError)
            {
                return;
            }

            finalizingPage = null;
            if (!IsOnLastPage)
            {
                GoToPage(currentPageIndex + 1);
            }
        }

        private void PageChanged(object sender, EventArgs e)
        {
            RequeryCommands();
        }

        private void RequeryCommands()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(CommandManager.InvalidateRequerySuggested);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
