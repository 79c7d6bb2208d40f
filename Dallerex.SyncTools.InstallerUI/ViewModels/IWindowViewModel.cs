/*
 * Exposes window-level state: which page is shown, a close command and the tool version, with
 * change notification.
 */
using System;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using Dallerex.SyncTools.InstallerUI.Core;

namespace Dallerex.SyncTools.InstallerUI.ViewModels
{
    public interface IWindowViewModel : INotifyPropertyChanged
    {
        ViewStage Stage { get; set; }
        RelayCommand CloseCommand { get; }
        Version SyncToolVersion { get; }
    }
}
