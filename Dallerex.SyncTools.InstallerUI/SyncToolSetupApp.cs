/*
 * Bootstrapper application that picks its path from the engine's launch action. Uninstall runs
 * with no window through detect, plan and apply. Help shows the options and quits with 0, and any
 * action other than these three quits with -1. Install runs only while holding a mutex named after
 * the bundle. It then shows the window or starts a quiet install, and pumps a WPF dispatcher until
 * something shuts it down. Concrete subclasses supply the resource provider.
 */
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Dallerex.SyncTools.InstallerUI.Core;
using Dallerex.SyncTools.InstallerUI.ViewModels;
using Dallerex.SyncTools.InstallerUI.ViewModels.Messages;

namespace Dallerex.SyncTools.InstallerUI
{
    public abstract class SyncToolSetupApp : BootstrapperApplication
    {
        public const string CommandLineArgumentQuietInstall = "/Q";

        protected override void Run()
        {
            Engine.Log(LogLevel.Standard, string.Format("Installer is launched with {0} action", Command.Action));

            // Uninstall runs with no window: detect, plan and apply one after another, then quit
            // with the result.
            if (Command.Action == LaunchAction.Uninstall)
            {
                UninstallApplication();
                return;
            }

            if (Command.Action == LaunchAction.Help)
            {
                ShowHelpMessage();
                return;
            }

            if (Command.Action == LaunchAction.Install)
            {
                SingleInstanceInstall();
                return;
            }

            Engine.Log(LogLevel.Error, string.Format("The action {0} is not supported by this installer.", Command.Action));
            Engine.Quit(-1);
        }

        /// <summary>
        /// Each concrete installer supplies its strings and version through this.
        /// </summary>
        public abstract IResourceProvider CreateResourceProvider();

        /// <summary>
        /// Set only by InstallApplication, to the dispatcher of the thread that runs the window. It
        /// stays null on the uninstall and help paths.
        /// </summary>
        public Dispatcher CurrentDispatcher { get; private set; }

        private void SingleInstanceInstall()
        {
            // mutex is assigned even when another process already created the name, so the using
            // block below always disposes it.
            var acquired = TryAcquireMutexInstance(out var mutex);

            using (mutex)
            {
                // The mutex stays held through the whole install, because InstallApplication only
                // returns after the dispatcher loop has ended.
                if (acquired)
                {
                    InstallApplication();
                    return;
                }

                ShowAnotherInstanceIsAlreadyRunningMessage();
            }
        }

        private void InstallApplication()
        {
            CurrentDispatcher = Dispatcher.CurrentDispatcher;

            ViewModelFactory.LoadApplication(this);

            // Detection is started before either the quiet install or the window begins.
            Engine.Detect();

            var commandLineArgs = Environment.GetCommandLineArgs();

            // Contains compares each argument exactly and case-sensitively, so only "/Q" selects
            // the quiet install.
            if (commandLineArgs.Contains(CommandLineArgumentQuietInstall))
            {
                Engine.Log(LogLevel.Standard, "/Q argument detected, proceed with quiet install");
                ViewModelFactory.Current.StartQuietInstall();
            }
            else
            {
                var appWindow = new Views.MainWindow();
                appWindow.Show();
                ViewModelFactory.Current.SaveWindowHandle(appWindow);
            }

            // Blocks until InvokeShutdown is called on this dispatcher; only then is the result
            // code passed to Quit.
            Dispatcher.Run();
            Engine.Quit(ViewModelFactory.Current.ResultCode);
        }

        private void ShowHelpMessage()
        {
            var message = new StringBuilder().AppendLine("Command line options:")
                .AppendLine(string.Format("{0} -- Quiet modes for package,", CommandLineArgumentQuietInstall))
                .Append("/? or /help -- Show this dialog.").ToString();

            MessageBox.Show(message, "Help", MessageBoxButton.OK, MessageBoxImage.Information);
            Engine.Quit(0);
        }

        private void UninstallApplication()
        {
            // Each step starts when the one before it completes: a failed detect or plan quits with
            // its status, and the apply's status is the exit code.
            DetectComplete += (sender, e) => { if (e.Status < 0) Engine.Quit(e.Status); else Engine.Plan(LaunchAction.Uninstall); };
            PlanComplete += (sender, e) => { if (e.Status < 0) Engine.Quit(e.Status); else Engine.Apply(IntPtr.Zero); };
            ApplyComplete += (sender, e) => Engine.Quit(e.Status);

            Engine.Detect();
        }

        private void ShowAnotherInstanceIsAlreadyRunningMessage()
        {
            Engine.Log(LogLevel.Standard, "Another installer instance is already running.");

            var bundleName = Engine.StringVariables["WixBundleName"];

            MessageBox.Show(string.Format("Another instance of the {0} Installer is running.", bundleName), "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);

            Engine.Quit(-1);
        }

        private bool TryAcquireMutexInstance(out Mutex mutex)
        {
            var bundleName = Engine.StringVariables["WixBundleName"];

            // initiallyOwned only takes ownership when the mutex is new; if the name already
            // exists, createdNew comes back false.
            mutex = new Mutex(true, bundleName, out var createdNew);

            return createdNew;
        }
    }
}
