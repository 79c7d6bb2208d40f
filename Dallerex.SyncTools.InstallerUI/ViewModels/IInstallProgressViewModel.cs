/*
 * Exposes progress-page state: the progress model, cancel and finish commands, and visibility
 * flags. ViewModelFactory serves it from the same AppViewModel as the other pages.
 */
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using Dallerex.SyncTools.InstallerUI.Models;

namespace Dallerex.SyncTools.InstallerUI.ViewModels
{
    public interface IInstallProgressViewModel : INotifyPropertyChanged
    {
        InstallProgressModel ProgressModel { get; set; }
        RelayCommand CancelCommand { get; }
        RelayCommand FinishCommand { get; }
        bool IsCancelVisible { get; set; }
        bool IsFinishVisible { get; set; }
        bool IsProgressVisible { get; set; }        
    }
}
