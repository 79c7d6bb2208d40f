using Dallerex.Logger.Helpers;

namespace Dallerex.CadRmsSync.Service.Boot
{
    using System;
    using System.Threading;

    public class ConsoleEntrypoint
    {
        private static readonly object thisLocker = new object();

        private static MainEntrypoint serviceEntrypoint;
        public static void Main()
        {
            serviceEntrypoint = new MainEntrypoint();

            // run it
            serviceEntrypoint.Start();

            DallerexLogger.Info("CadRmsSyncService started from the console.");
            DallerexLogger.Info("Press Ctrl+C to exit.");

            Console.CancelKeyPress += ConsoleCancelKeyPress;

            // wait Ctrl+C signal from user
            lock (thisLocker)
            {
                // Blocks the main thread until the Ctrl+C handler pulses; returning from Main
                // would end the process.
                Monitor.Wait(thisLocker);
            }

            // Stops the WCF host and the sync client before the process ends.
            serviceEntrypoint.Dispose();
        }

        /// <summary>
        /// Pulses the waiting main thread and detaches itself, so a second Ctrl+C does not pulse
        /// again. The process is kept alive for Main to stop the service.
        /// </summary>
        private static void ConsoleCancelKeyPress(object sender, ConsoleCancelEventArgs e)
        {
            e.Cancel = true;
            lock (thisLocker)
            {
                Monitor.Pulse(thisLocker);
            }

            Console.CancelKeyPress -= ConsoleCancelKeyPress;
        }
    }
}
