/*
 * Starts the wizard tool. The container is set up before the main window is created, because that
 * window resolves its view model from it, and the container is cleared again on exit.
 */
namespace Dallerex.CadRmsSync.Tool
{
    using System.Windows;
    using System.Windows.Threading;

    using Dallerex.CadRmsSync.Tool.Boot;
    using Dallerex.CadRmsSync.Tool.View;
    using Dallerex.Logger.Helpers;
    using Dallerex.MvvmWizard.Services;

    /// <summary>
    /// Sets up the container on start and shows the wizard window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Bootstrapper.Initialize();

            this.MainWindow = new MainWindow();
            this.MainWindow.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            Bootstrapper.Clear();
            base.OnExit(e);
        }

        /// <summary>
        /// Logs the exception, shows its message and marks it handled, so the application keeps
        /// running instead of closing.
        /// </summary>
        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            DallerexLogger.LogError("Unhandled exception", e.Exception);
            MessageBoxService.ShowError(this.MainWindow, e.Exception.Message);
            e.Handled = true;
        }
    }
}
