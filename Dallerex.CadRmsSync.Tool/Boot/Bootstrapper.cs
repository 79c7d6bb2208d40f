/*
 * Prepares the app's shared infrastructure: Initialize sets up MvvmLight's dispatcher helper and
 * then fills the shared ObjectContainer. Filling it adds the Unity interception extension,
 * registers the six window and page view models as one-per-container instances, and maps the
 * file-picker and CSV-column service interfaces to their implementations.
 */
namespace Dallerex.CadRmsSync.Tool.Boot
{
    using GalaSoft.MvvmLight.Threading;

    using Unity;
    using Unity.Lifetime;
    using Microsoft.Practices.Unity.InterceptionExtension;

    using Dallerex.CadRmsSync.Tool.Services;
    using Dallerex.CadRmsSync.Tool.ViewModel;
    using Dallerex.CadRmsSync.Tool.ViewModel.Pages;
    using Dallerex.MvvmWizard.ViewModel;
    using Dallerex.SyncTools.ObjectContainer;

    public static class Bootstrapper
    {
        public static void Initialize()
        {
            // DispatcherHelper records the dispatcher of the calling thread, so Initialize has to
            // run on the UI thread before any CheckBeginInvokeOnUI call made elsewhere.
            DispatcherHelper.Initialize();

            BuildUnityContainer();
        }

        public static void Clear()
        {
            ObjectContainer.Reset();
        }

        public static void BuildUnityContainer()
        {
            var currentContainer = ObjectContainer.Current;

            currentContainer.AddNewExtension<Interception>();

            // With ContainerControlledLifetimeManager every Resolve of a view model returns the
            // same instance, so page state such as already loaded settings survives between
            // visits.
            currentContainer.RegisterType<MainWindowViewModel>(
                new ContainerControlledLifetimeManager());
            currentContainer.RegisterType<WizardViewModel>(
                            new ContainerControlledLifetimeManager());
            currentContainer.RegisterType<SettingsViewModel>(
                            new ContainerControlledLifetimeManager());
            currentContainer.RegisterType<MappingFieldsViewModel>(
                            new ContainerControlledLifetimeManager());
            currentContainer.RegisterType<MappingCategoriesViewModel>(
                            new ContainerControlledLifetimeManager());
            currentContainer.RegisterType<SummaryViewModel>(
                new ContainerControlledLifetimeManager());

            // Registered without a lifetime manager, so each Resolve builds a new service
            // instance.
            currentContainer.RegisterType<IOpenFileService, OpenFileService>();
            currentContainer.RegisterType<ICsvColumnsService, CsvColumnsService>();
        }
    }
}
