/*
 * Builds one shared instance, created lazily on first read of Current, that makes the install
 * model and a single AppViewModel. That view model is handed out through three interface
 * properties. LoadApplication must run before Current is first read, or the constructor throws. In
 * design mode the constructor skips all setup, leaving the model, view model and resource provider
 * null. SaveWindowHandle and StartQuietInstall both forward to the model.
 */
using System.Windows;
using System.Windows.Interop;
using GalaSoft.MvvmLight;
using Dallerex.SyncTools.InstallerUI.Models;
using Dallerex.SyncTools.InstallerUI.ViewModels;

namespace Dallerex.SyncTools.InstallerUI.Core
{
    public class ViewModelFactory
    {
        /// <summary>
        /// Read only once, when the single instance is built, so setting it later has no effect.
        /// </summary>
        private static SyncToolSetupApp _bootstrapper = null;

        private readonly InstallModel model;

        private readonly AppViewModel viewModel;

        /// <summary>
        /// The true argument makes creation thread-safe, and an exception from the constructor is
        /// cached, so every later read of Current rethrows it.
        /// </summary>
        private static readonly System.Lazy<ViewModelFactory> Factory =
                new System.Lazy<ViewModelFactory>(() => new ViewModelFactory(), true);

        private ViewModelFactory()
        {
            if (!ViewModelBase.IsInDesignModeStatic)
            {
                var rp = _bootstrapper?.CreateResourceProvider();
                if (rp == null)
                    throw new System.InvalidOperationException("Bootstrapper is not initialized.");
                this.ResourceProvider = rp;
                model = new InstallModel(ResourceProvider.SyncToolVersion, _bootstrapper);
                viewModel = new AppViewModel(model);
            }
        }

        public static ViewModelFactory Current
        {
            get { return Factory.Value; }
        }

        public IWindowViewModel WindowViewModel
        {
            get { return viewModel; }
        }

        public IEulaViewModel EulaViewModel
        {
            get { return viewModel; }
        }

        public IInstallProgressViewModel InstallProgressViewModel
        {
            get { return viewModel; }
        }

        public IResourceProvider ResourceProvider { get; }
        public int ResultCode { get { return model.ResultCode;} }

        public static void LoadApplication(SyncToolSetupApp application)
        {
            _bootstrapper = application;
        }

        public void SaveWindowHandle(Window window)
        {
            model.CaptureHandle(new WindowInteropHelper(window).Handle);
        }
        
        public void StartQuietInstall()
        {
            // The handler calls Exit when the model reports completion, and it is attached before
            // Start so that event is not missed.
            model.Completed += (s, e) =>
                               {
                                   model.Exit();
                               };
            model.Start();
        }
    }
}
