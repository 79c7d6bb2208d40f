/*
 * Exposes the EULA page's command, acceptance flag and button text, with change notification for
 * bindings.
 */
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;

namespace Dallerex.SyncTools.InstallerUI.ViewModels
{
    public interface IEulaViewModel : INotifyPropertyChanged
    {
        RelayCommand EulaViewCommand { get; }
        bool IsEulaAccepted { get; set; }
        string EulaButtonText { get; set; }
    }
}
