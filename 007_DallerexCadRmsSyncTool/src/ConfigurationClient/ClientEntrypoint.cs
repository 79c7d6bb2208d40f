namespace Dallerex.CadRmsSync.Tool.ConfigurationClient
{
    using Dallerex.CadRmsSync.Service.Dto;

    /// <summary>
    /// Each call opens a new proxy over the named pipe to the local sync service and closes it
    /// afterwards, so no channel stays open between calls.
    /// </summary>
    public class ClientEntrypoint
    {
        public static CadRmsSyncSettings GetSyncSettings()
        {
            ConfigurationServiceProxy proxy = null;
            try
            {
                proxy = new ConfigurationServiceProxy();
                return proxy.GetSyncSettings();
            }
            finally
            {
                if (proxy != null)
                {
                    // Close can throw if the channel has faulted; that exception would replace the
                    // one from the call.
                    proxy.Close();
                }
            }
        }

        public static bool SetSyncSettings(CadRmsSyncSettings settings)
        {
            ConfigurationServiceProxy proxy = null;
            try
            {
                proxy = new ConfigurationServiceProxy();
                return proxy.SetSyncSettings(settings);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy.Close();
                }
            }
        }

        public static bool SyncImmediately()
        {
            ConfigurationServiceProxy proxy = null;
            try
            {
                proxy = new ConfigurationServiceProxy();
                return proxy.SyncImmediately();
            }
            finally
            {
                if (proxy != null)
                {
                    proxy.Close();
                }
            }
        }

        public static SyncState GetSyncState()
        {
            ConfigurationServiceProxy proxy = null;
            try
            {
                proxy = new ConfigurationServiceProxy();

                return proxy.GetSyncState();
            }
            finally
            {
                if (proxy != null)
                {
                    proxy.Close();
                }
            }
        }
    }
}
