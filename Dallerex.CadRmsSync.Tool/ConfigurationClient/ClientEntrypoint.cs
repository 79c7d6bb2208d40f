/*
 * Wraps each configuration-service operation in a short-lived client: every method builds a new
 * ConfigurationServiceProxy, makes one call, returns its result and, in finally, closes the
 * channel or aborts it if it faulted. Nothing is shared between calls, so each one opens its own
 * connection. A service or transport error reaches the caller as the exception thrown by the call.
 */
namespace Dallerex.CadRmsSync.Tool.ConfigurationClient
{
    using System.ServiceModel;

    using Dallerex.CadRmsSync.Service.Dto;

    public class ClientEntrypoint
    {
        public static CadRmsSyncSettings GetSyncSettings()
        {
            // Declared outside try so finally can reach it; if the constructor throws it stays
            // null and there is nothing to close.
            ConfigurationServiceProxy proxy = null;
            try
            {
                proxy = new ConfigurationServiceProxy();
                // The result is taken before finally runs; if Close then throws, the caller gets
                // that exception instead of the result.
                return proxy.GetSyncSettings();
            }
            finally
            {
                if (proxy != null)
                {
                    // A faulted channel is aborted, as Close would throw and replace the exception
                    // from the call.
                    if (proxy.State == CommunicationState.Faulted) proxy.Abort(); else proxy.Close();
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
                    if (proxy.State == CommunicationState.Faulted) proxy.Abort(); else proxy.Close();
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
                    if (proxy.State == CommunicationState.Faulted) proxy.Abort(); else proxy.Close();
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
                    if (proxy.State == CommunicationState.Faulted) proxy.Abort(); else proxy.Close();
                }
            }
        }
    }
}
