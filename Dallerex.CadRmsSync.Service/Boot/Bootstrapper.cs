/*
 * Sets up the shared ObjectContainer.Current Unity container at startup with interception, the
 * sync client, two configuration providers and the CSV parser; Clear calls ObjectContainer.Reset.
 */
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Microsoft.Practices.Unity.InterceptionExtension;
using Dallerex.CadRmsSync.Service.Services;
using Dallerex.SyncTools.ObjectContainer;

namespace Dallerex.CadRmsSync.Service.Boot
{
    public static class Bootstrapper
    {
        public static void Initialize()
        {
            BuildUnityContainer();
        }

        public static void Clear()
        {
            ObjectContainer.Reset();
        }

        public static void BuildUnityContainer()
        {
            var container = ObjectContainer.Current;
            // add interception
            container.AddNewExtension<Interception>();
            container.RegisterType<ICadRmsSyncServiceClient, CadRmsSyncServiceClient>(new ContainerControlledLifetimeManager());
            container.RegisterType<ISyncConfigurationProvider, SyncConfigurationProvider>("registry",new ContainerControlledLifetimeManager());
            // The unnamed default is a singleton JSON provider whose constructor gets the
            // singleton registered under "registry".
            container.RegisterType<ISyncConfigurationProvider, JsonSyncConfigurationProvider>(new ContainerControlledLifetimeManager(), new InjectionConstructor(new ResolvedParameter<ISyncConfigurationProvider>("registry")));
            // Reads settings during boot, so it must come after both provider registrations.
            container.Resolve<ISyncConfigurationProvider>().ReadSettings();
            // No lifetime manager is given, so Unity's transient default applies and each resolve
            // builds a new parser.
            container.RegisterType<ICsvParsingService, CsvParsingService>();
        }
    }
}
