using System;
using System.ServiceModel;
using Dallerex.CadRmsSync.Service.Services;
using Dallerex.Logger.Helpers;

namespace Dallerex.CadRmsSync.Service.Boot
{
    /// <summary>
    /// Represents the hosting class for the Configuration Service.
    /// </summary>
    internal class ConfigurationServiceController : IDisposable
    {
        private ServiceHost hostConfig;

        /// <summary>
        /// Starts the web service.
        /// </summary>
        public void Start()
        {
            try
            {
                // No base address is passed, so the endpoints come from the service entry in the
                // application configuration.
                hostConfig = new ServiceHost(typeof(ConfigurationService));
                hostConfig.Open();
            }
            catch (Exception e)
            {
                DallerexLogger.LogError("Failed to start 'ConfigurationService' Web Service.", e);
                // Rethrown after logging, so the caller's Start fails too.
                throw;
            }
        }

        /// <summary>
        /// Stops the web service.
        /// </summary>
        public void Stop()
        {
            // Null when Start was never called or the ServiceHost constructor threw.
            if (hostConfig != null)
            {
                hostConfig.Close();
            }
        }

        #region Dispose
         
        /// <summary>
        /// Specifies if the <see cref="ConfigurationServiceController"/>is currently disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Public implementation of Dispose pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing">Specifies the process target - disposing or finalizing.</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // On the finalizer path the host is left alone, because it may already have been
                // finalized.
                if (disposing)
                {
                    // ServiceHost implements IDisposable explicitly, hence the cast.
                    if (hostConfig != null)
                    {
                        ((IDisposable)hostConfig).Dispose();
                    }
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Finalizes the object (called by garbage collector).
        /// </summary>
        ~ConfigurationServiceController()
        {
            Dispose(false);
        }
        #endregion
         
    }
}
