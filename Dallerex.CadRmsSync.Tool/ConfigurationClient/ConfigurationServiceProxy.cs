/*
 * WCF client for IConfigurationService whose channel is built from the config endpoint named
 * NamedPipeBinding_IConfigurationService; each method passes its call and arguments straight to
 * that channel and returns the reply.
 */
namespace Dallerex.CadRmsSync.Tool.ConfigurationClient
{
    using System.ServiceModel;

    using Dallerex.CadRmsSync.Service.Dto;
    using Dallerex.CadRmsSync.Service.Services;

    public class ConfigurationServiceProxy : ClientBase<IConfigurationService>, IConfigurationService
    {
        // standart constructor
        public ConfigurationServiceProxy()
            : base("NamedPipeBinding_IConfigurationService")
        {
        }

        #region IConfigurationService Members

        /// <summary>
        /// ClientBase opens the channel on the first call if it was not opened explicitly.
        /// </summary>
        public CadRmsSyncSettings GetSyncSettings()
        {
            return base.Channel.GetSyncSettings();
        }

        public bool SetSyncSettings(CadRmsSyncSettings settings)
        {
            return base.Channel.SetSyncSettings(settings);
        }

        public bool SyncImmediately()
        {
            return base.Channel.SyncImmediately();
        }

        public Service.Dto.SyncState GetSyncState()
        {
            return Channel.GetSyncState();
        }


        #endregion
    }
}
