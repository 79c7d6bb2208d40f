/*
 * Runs one install of the bundle through the setup engine and holds the state the window shows for
 * it. Start asks the engine for a plan, and the engine callbacks subscribed in the constructor
 * carry the run on from there. PlanComplete starts the apply, or ends early if a cancel came in.
 * Package and progress callbacks update ProgressModel, and ApplyComplete records the status and
 * raises Completed on the app's dispatcher. State is the shared switch: Cancel only sets it to
 * Cancelling, and the next engine callback that sees it answers Result.Cancel.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Dallerex.SyncTools.InstallerUI.Core;

namespace Dallerex.SyncTools.InstallerUI.Models
{
    public class InstallModel
    {
        /// <summary>
        /// Created once; the view model binds to this same instance when the install starts, so it
        /// sees every update made here.
        /// </summary>
        public InstallProgressModel ProgressModel { get; } = new InstallProgressModel();

        private readonly SyncToolSetupApp application;

        /// <summary>
        /// Stays zero until CaptureHandle is called; PlanComplete passes whatever it holds at that
        /// moment to Apply.
        /// </summary>
        private IntPtr hwnd = IntPtr.Zero;

        public InstallModel(Version syncToolVersion, SyncToolSetupApp application)
        {
            SyncToolVersion = syncToolVersion;
            this.application = application;

            // Subscribing in the constructor, before Start can be called, means no plan or apply
            // callback arrives unhandled.
            WireUpEventHandlers();
        }

        public InstallState State { get; set; }

        public Version SyncToolVersion { get; }

        public int ResultCode { get; private set; }

        public event EventHandler Completed;

        public void Start()
        {
            State = InstallState.Installing;

            ProgressModel.Action = string.Format("Installing {0}...",
                ViewModelFactory.Current.ResourceProvider.InstalledProductName);
            ProgressModel.DetailedAction = "Checking Prerequisites";

            LogStandardMessage("Installation starting...");

            // The run goes on in PlanComplete once the engine reports the finished plan.
            application.Engine.Plan(LaunchAction.Install);
        }

        public void Cancel()
        {
            LogStandardMessage("Installation cancel requested");

            // Nothing is stopped here. The new state is read by the next engine callback
            // (PlanComplete, package begin or complete, execute progress, ApplyComplete), and that
            // callback does the cancelling.
            State = InstallState.Cancelling;
            ProgressModel.Action = "Cancelling installation...";
        }

        public void Exit()
        {
            LogStandardMessage("Exitting application...");
            // Ends Dispatcher.Run in the setup app, which then quits the engine.
            application.CurrentDispatcher.InvokeShutdown();
        }

        public void CaptureHandle(IntPtr windowHandle)
        {
            hwnd = windowHandle;
        }

        protected virtual void OnCompleted()
        {
            Completed?.Invoke(this, EventArgs.Empty);
        }

        private void WireUpEventHandlers()
        {
            application.PlanComplete += PlanComplete;
            application.ApplyComplete += ApplyComplete;
            application.ApplyBegin += ApplyBegin;
            application.ExecutePackageBegin += ExecutePackageBegin;
            application.ExecutePackageComplete += ExecutePackageComplete;
            application.Error += OnError;
            application.CacheAcquireProgress += OnCacheAcquireProgress;
            application.ExecuteProgress += OnExecuteProgress;
        }

        private void OnCacheAcquireProgress(object sender, CacheAcquireProgressEventArgs args)
        {
            ProgressModel.CaptureCacheAcquiredProgress(args.OverallPercentage);
        }

        private void OnExecuteProgress(object sender, ExecuteProgressEventArgs args)
        {
            if (State == InstallState.Cancelling)
            {
                // Answering Cancel asks the engine to stop; the progress is still recorded below.
                args.Result = Result.Cancel;
            }

            ProgressModel.CaptureExecuteProgress(args.OverallPercentage);
        }

        private void OnError(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs e)
        {
            // A cancel under way keeps its state, so later callbacks still answer Cancel.
            if (State != InstallState.Cancelling)
            {
                State = InstallState.Error;
            }

            var builder = new StringBuilder("An error occured during installation:")
                .AppendLine()
                .Append("Error code: ")
                .AppendLine(e.ErrorCode.ToString(CultureInfo.InvariantCulture))
                .Append("Error type: ")
                .AppendLine(e.ErrorType.ToString())
                .Append("Message: ")
                .AppendLine(e.ErrorMessage);

            application.Engine.Log(LogLevel.Error, builder.ToString());
        }

        private void PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            LogStandardMessage("Plan phase completed, app state is " + State);
            // If Cancel came during planning, Apply is skipped and the run ends here with the
            // user-exit code.
            if (State != InstallState.Cancelling)
            {
                application.Engine.Apply(hwnd);
            }
            else
            {
                // The install ends as cancelled by the user (ERROR_INSTALL_USEREXIT as an HRESULT).
                ResultCode = unchecked((int)0x80070642);
                State = InstallState.Completed;

                // Invoke runs OnCompleted on the dispatcher's thread and waits for it, so
                // Completed handlers may set bound properties whatever thread raised this
                // callback.
                application.CurrentDispatcher.Invoke((Action) OnCompleted);
            }
        }

        private void ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            // Kept whatever the state, so a failing or cancelled apply's status becomes the
            // reported result.
            ResultCode = e.Status;
            ProgressModel.Progress = 100;
            ProgressModel.DetailedAction = null;

            // For example, an error during apply leaves State at Error and shows "Installation
            // Interrupted", while an uneventful run is still Installing and shows "Installation
            // Complete".
            switch (State)
            {
                case InstallState.Cancelling:
                    e.Result = Result.Cancel;
                    ProgressModel.Action = "Installation Interrupted";
                    break;

                case InstallState.Error:
                    ProgressModel.Action = "Installation Interrupted";
                    break;

                default:
                    ProgressModel.Action = "Installation Complete";
                    break;
            }

            LogStandardMessage("Apply phase completed: " + ProgressModel.Action);

            State = InstallState.Completed;

            application.CurrentDispatcher.Invoke((Action) OnCompleted);
        }

        private void ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            LogStandardMessage("Apply phase started");
        }

        private void ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            // The text is looked up per package id and is null if no resource exists for that id.
            ProgressModel.DetailedAction = ViewModelFactory.Current.ResourceProvider.GetExecutionInfo(e.PackageId);
            LogStandardMessage(ProgressModel.DetailedAction);

            if (State == InstallState.Cancelling)
            {
                e.Result = Result.Cancel;
            }
        }

        private void ExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            LogStandardMessage(string.Format("{0} execution completed", e.PackageId));

            if (State == InstallState.Cancelling)
            {
                e.Result = Result.Cancel;
            }
        }
            
        private void LogStandardMessage(string message)
        {
            application.Engine.Log(LogLevel.Standard, message);
        }

        public bool IsEnoughFreeSpace()
        {
            // 209715200 bytes is 200 × 1024 × 1024, the 200 MB named in the window's message.
            const long freeDiskSpaceNeeded = 209715200;
            var installDrive = new DriveInfo(GetInstallLocationDrive());

            // Strictly greater, so a drive with exactly that much free fails the check.
            return installDrive.AvailableFreeSpace > freeDiskSpaceNeeded;
        }

        public string GetInstallLocationDrive()
        {
            // The root of the system directory, for example "C:\" for "C:\Windows\system32"; the
            // free-space check uses this drive.
            return Path.GetPathRoot(Environment.SystemDirectory);
        }
    }
}
