/*
 * Builds one shared AutoMapper configuration from the profiles of each loaded assembly that
 * carries the same company attribute as this one and exports a Profile type. LoadMappings scans
 * the assemblies already loaded and then keeps listening for new ones; each match adds its
 * profiles to the accumulated configuration and reinitializes the static Mapper with it. Both
 * paths lock on the configuration object.
 */
using AutoMapper;
using AutoMapper.Configuration;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace Dallerex.SyncTools.Helpers
{
    public static class AutomapperHelper
    {
        private static readonly MapperConfigurationExpression MapperConfiguration;
        private static readonly string DallerexCompanyName;

        private static bool _mappingInitialized = false;

        /// <summary>
        /// Throws if this assembly has no company attribute, since every other assembly is matched
        /// against that name.
        /// </summary>
        static AutomapperHelper()
        {
            MapperConfiguration = new MapperConfigurationExpression();
            DallerexCompanyName = LoadCompanyName(Assembly.GetExecutingAssembly());

            if (DallerexCompanyName == null)
            {
                throw new NullReferenceException("DallerexCompanyName must be initialized");
            }
        }

        private static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            var loadedAssembly = args.LoadedAssembly;
            if (IsDallerexMappingAssembly(loadedAssembly))
            {
                lock (MapperConfiguration)
                {
                    // Reinitializing with the accumulated configuration keeps earlier profiles
                    // alongside the new ones.
                    MapperConfiguration.AddProfiles(loadedAssembly);
                    Mapper.Initialize(MapperConfiguration);
                }
            }
        }

        private static bool IsDallerexMappingAssembly(Assembly loadedAssembly)
        {
            return IsDallerexAssembly(loadedAssembly) &&
                   ContainsMappingProfiles(loadedAssembly);
        }

        private static bool ContainsMappingProfiles(Assembly assembly)
        {
            var profileType = typeof(Profile);

            return assembly.GetExportedTypes().Any(type => profileType.IsAssignableFrom(type));
        }

        public static void LoadMappings()
        {
            lock (MapperConfiguration)
            {
                if (!_mappingInitialized)
                {
                    // The flag makes later calls no-ops, so the handler is attached once.
                    _mappingInitialized = true;

                    // Subscribing before the scan means an assembly loaded during the scan is
                    // still caught by the handler.
                    AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoad;


                    var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(IsDallerexMappingAssembly);
                    MapperConfiguration.AddProfiles(assemblies.ToList());
                    Mapper.Initialize(MapperConfiguration);
                }
            }
        }

        private static bool IsDallerexAssembly(Assembly assembly)
        {
            // Assemblies without a company attribute give null, which never matches the non-null
            // name checked in the static constructor.
            return String.Equals(LoadCompanyName(assembly), DallerexCompanyName);
        }

        private static string LoadCompanyName(Assembly assembly)
        {
            var companyAttribute = (AssemblyCompanyAttribute)
                       Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute), false);

            return companyAttribute?.Company;
        }
    }
}
