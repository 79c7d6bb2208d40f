using System;
using Dallerex.Logger.Helpers;
using Dallerex.SyncTools.Helpers;
using Dallerex.SyncTools.ObjectContainer;

namespace Dallerex.CadRmsSync.Service.Boot
{
    /// <summary>
    /// Represents the entrypoint for the service process.
    /// </summary>
    public class MainEntrypoint : IDisposable
    {
        private ConfigurationServiceController configurationService;

        /// <summary>
        /// Specifies if the <see cref="MainEntrypoint"/> is currently disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Starts the entrypoint for the CAD-RMS sync process.
        /// </summary>
        public void Start()
        {
            // Subscribed first so that failures in every later startup step are logged too.
            AppDomain.CurrentDomain.UnhandledException += UnhandledException;
            DallerexLogger.Info($"CAD-RMS Service v{AssemblyVersionHelper.ExeAssemblyVersion} is starting...");

            Bootstrapper.Initialize();

            var syncServiceClient = ObjectContainer.Resolve<ICadRmsSyncServiceClient>();
            // A failing sync client is logged and swallowed so the configuration service still
            // starts. A failing configuration service, by contrast, propagates out of Start.
            try
            {
                syncServiceClient.Start();
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError("An error occured while starting the CAD-RMS Service", ex);
            }

            configurationService = new ConfigurationServiceController();
            configurationService.Start();
        }

        private void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case null is logged.
            DallerexLogger.LogError("Unhandled exception", e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Stops the entrypoint for the CAD-RMS sync process.
        /// </summary>
        public void Stop()
        {
            // Null when Start did not get this far. The container is cleared last because the line
            // before resolves the client from it.
            configurationService?.Stop();
            ObjectContainer.Resolve<ICadRmsSyncServiceClient>().Stop();
            Bootstrapper.Clear();
        }

        #region Dispose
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
            if (!disposed)
            {
                if (disposing)
                {
                    try
                    {
                        // Stop errors are logged, not thrown, so the configuration host is still
                        // disposed.
                        Stop();
                    }
                    catch (Exception e)
                    {
                        DallerexLogger.LogError("Error during stopping CAD-RMS Service", e);
                    }
                    configurationService?.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Finalizes the object (called by garbage collector).
        /// </summary>
        ~MainEntrypoint()
        {
            Dispose(false);
        }

        #endregion
    }
}
