/*
 * Exposes getting and saving sync settings, starting a sync at once and reading sync status as a
 * WCF service. Each call resolves an ICadRmsSyncServiceClient from ObjectContainer and hands its
 * result back unchanged, including the bool success flags, so this class keeps no state of its
 * own.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Dallerex.CadRmsSync.Service.Dto;
using Dallerex.SyncTools.ObjectContainer;

namespace Dallerex.CadRmsSync.Service.Services
{
    /// <summary>
    /// WCF keeps one instance per client session and lets it handle only one call at a time.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single)]
    public class ConfigurationService : IConfigurationService
    {
        public CadRmsSyncSettings GetSyncSettings()
        {
            var syncClient = ObjectContainer.Resolve<ICadRmsSyncServiceClient>();

            return syncClient.GetSyncSettings();
        }

        public bool SetSyncSettings(CadRmsSyncSettings settings)
        {
            var syncClient = ObjectContainer.Resolve<ICadRmsSyncServiceClient>();

            return syncClient.SetSyncSettings(settings);
        }

        public bool SyncImmediately()
        {
            var syncClient = ObjectContainer.Resolve<ICadRmsSyncServiceClient>();

            return syncClient.SyncImmediately();
        }

        public SyncState GetSyncState()
        {
            var syncClient = ObjectContainer.Resolve<ICadRmsSyncServiceClient>();

            return syncClient.GetSyncState();
        }
    }
}
