/*
 * View model for the installer window, covering the EULA stage, the progress stage and the
 * buttons, all backed by one InstallModel. Accepting the EULA swaps the EULA button to
 * StartInstall. StartInstall checks disk space, switches to the progress view, shares the model's
 * progress object and starts planning. Cancel and close go through an InstallCancelMessage that a
 * recipient may confirm, and cancelState keeps the Cancel command disabled while a request is open
 * or after one was confirmed. The model's Completed event swaps the buttons to Finish.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Dallerex.SyncTools.InstallerUI.Core;
using Dallerex.SyncTools.InstallerUI.Models;
using Dallerex.SyncTools.InstallerUI.ViewModels.Messages;

namespace Dallerex.SyncTools.InstallerUI.ViewModels
{
    public sealed class AppViewModel : ViewModelBase, IInstallProgressViewModel, IEulaViewModel, IWindowViewModel
    {
        private readonly InstallModel model;

        private enum CancelState
        {
            CanCancel,
            AlreadyCanceled,
        }

        private CancelState cancelState;

        private bool isEulaAccepted;
        private string eulaButtonText;

        private ViewStage stage;

        public AppViewModel(InstallModel model) : this()
        {
            this.model = model;
            // The chained parameterless constructor has already set stages, flags and commands
            // before this body runs.
            model.Completed += (sender, args) => InstallCompleted();

            SyncToolVersion = model.SyncToolVersion;
        }

        public AppViewModel()
        {
            // Designer preview only: sample version and progress so every part of the layout
            // shows.
            if (IsInDesignMode)
            {
                SyncToolVersion = Version.Parse("1.2.3.4");
                IsCancelVisible = true;
                IsFinishVisible = true;
                IsProgressVisible = true;

                progressModel = new InstallProgressModel()
                {
                    DetailedAction = "Some test package",
                    Action = "Installing something",
                    Progress = 75
                };
            }
            else
            {
                IsFinishVisible = false;
                IsCancelVisible = true;
                IsProgressVisible = true;
            }

            stage = ViewStage.EulaView;

            // This goes through ChangeEulaStatus, which sets EulaViewCommand and its text even
            // when the value doesn't change, so the EULA button starts as Cancel.
            IsEulaAccepted = false;

            CloseCommand = new RelayCommand(ForceCancelInstallation);

            // CanExecute reads cancelState, so every change to it must be followed by
            // RaiseCanExecuteChanged for the button to update.
            CancelCommand = new RelayCommand(CancelInstallation, () => cancelState == CancelState.CanCancel);

            FinishCommand = new RelayCommand(FinishInstallation);
        }

        private InstallProgressModel progressModel;

        public InstallProgressModel ProgressModel
        {
            get => progressModel;
            set => Set(ref progressModel, value);
        }

        public RelayCommand CancelCommand { get; }

        public RelayCommand FinishCommand { get; }

        private RelayCommand eulaViewCommand;

        public RelayCommand EulaViewCommand
        {
            get => eulaViewCommand;
            set => Set(ref eulaViewCommand, value);
        }

        public RelayCommand CloseCommand { get; }

        private bool isCancelVisible;

        public bool IsCancelVisible
        {
            get => isCancelVisible;
            set => Set(ref isCancelVisible, value);
        }

        private bool isFinishVisible;

        public bool IsFinishVisible
        {
            get => isFinishVisible;
            set => Set(ref isFinishVisible, value);
        }

        private bool isProgressVisible;

        public bool IsProgressVisible
        {
            get => isProgressVisible;
            set => Set(ref isProgressVisible, value);
        }

        public bool IsEulaAccepted
        {
            get => isEulaAccepted;
            set => ChangeEulaStatus(value);
        }

        public string EulaButtonText
        {
            get => eulaButtonText;
            set => Set(ref eulaButtonText, value);
        }

        public Version SyncToolVersion { get; }

        public ViewStage Stage
        {
            get => stage;
            set => Set( () => Stage, ref stage, value);
        }

        private void ChangeEulaStatus(bool value)
        {
            Set(() => IsEulaAccepted, ref isEulaAccepted, value);

            // Reads the stored value back, so the button always matches IsEulaAccepted after the
            // call.
            if (IsEulaAccepted)
            {
                EulaViewCommand = new RelayCommand(StartInstall);
                EulaButtonText = "Install";
                return;
            }

            EulaViewCommand = new RelayCommand(CancelInstallation);
            EulaButtonText = "Cancel";
        }

        private void StartInstall()
        {
            if (model.IsEnoughFreeSpace())
            {
                Stage = ViewStage.ProgressView;
                // Bound before Start so the first action texts set by Start appear in the view.
                ProgressModel = model.ProgressModel;

                model.Start();
            }
            else
            {
                // The drive root, for example "C:\", is passed on for the message text.
                var drive = model.GetInstallLocationDrive();
                MessengerInstance.Send(new NotEnoughFreeSpaceMessage(drive));
            }
        }

        private void FinishInstallation()
        {
            model.Exit();
        }

        /// <summary>
        /// The window's close button: once the install is over or has failed it exits at once;
        /// while a cancel is asked or under way it does nothing; otherwise it asks for confirmation
        /// like Cancel.
        /// </summary>
        private void ForceCancelInstallation()
        {
            if (model.State == InstallState.Completed || model.State == InstallState.Error)
            {
                FinishInstallation();
                return;
            }

            if (cancelState == CancelState.AlreadyCanceled)
            {
                return;
            }

            CancelInstallation();
        }

        private void CancelInstallation()
        {
            // Disabled before sending, so Cancel can't be pressed again while the question is
            // open.
            cancelState = CancelState.AlreadyCanceled;
            CancelCommand.RaiseCanExecuteChanged();

            var cancelMessage = new InstallCancelMessage();
            // Send calls the recipients before returning, so IsCanceled holds the answer on the
            // next line.
            MessengerInstance.Send(cancelMessage);

            if (cancelMessage.IsCanceled)
            {
                // Only a running install is cancelled through the engine; in any other state, such
                // as before Start, a confirmed cancel exits at once.
                if (model.State == InstallState.Installing)
                {
                    model.Cancel();
                    // cancelState stays AlreadyCanceled, so Cancel remains disabled for the rest
                    // of the run.
                    return;
                }

                model.Exit();
                return;
            }

            // The cancel was declined, so the Cancel command is enabled again.
            cancelState = CancelState.CanCancel;
            CancelCommand.RaiseCanExecuteChanged();
        }

        private void InstallCompleted()
        {
            // Runs from the model's Completed event on the dispatcher thread.
            IsFinishVisible = true;
            IsCancelVisible = false;
            IsProgressVisible = false;
        }
    }
}
