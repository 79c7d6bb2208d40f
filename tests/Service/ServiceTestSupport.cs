using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Dallerex.CadRmsSync.Service.Services;
using Microsoft.Win32;
using Xunit;

namespace Dallerex.Tests.Service
{
    /// <summary>
    /// Tests that start the service or touch its settings file and registry key run one at a time.
    /// </summary>
    [CollectionDefinition("Service", DisableParallelization = true)]
    public class ServiceCollection
    {
    }

    /// <summary>
    /// The service program started under Mono from the test output folder (where the referenced
    /// Dallerex.CadRmsSync.Service.exe and its .exe.config are copied), killed on Dispose.
    /// </summary>
    internal sealed class ServiceProcess : IDisposable
    {
        public const string Address = "net.tcp://localhost:45310/CadRmsSync/ConfigurationService";
        public const string RegistryKeyPath = @"Software\DALLEREX\DALLEREX Solution CADRMS Sync";
        public static readonly string SettingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dallerex", "CadRmsSync");
        public static readonly string SettingsFile = Path.Combine(SettingsFolder, "settings.json");

        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public ServiceProcess()
        {
            var dir = Path.GetDirectoryName(new Uri(typeof(ConfigurationService).Assembly.CodeBase).LocalPath);
            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(dir, "Dallerex.CadRmsSync.Service.exe")}\"")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                try
                {
                    Call(c => c.GetSyncState());
                    return;
                }
                catch (Exception) when (DateTime.UtcNow < deadline && !process.HasExited)
                {
                    Thread.Sleep(500);
                }
                catch (Exception e)
                {
                    Dispose();
                    throw new InvalidOperationException("The service did not answer: " + Output, e);
                }
            }
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        /// <summary>
        /// One call on a fresh channel of the configuration contract, as the tool's client makes.
        /// Mono's net.tcp listener now and then leaves an accepted connection unserved, and its
        /// client then waits for the preamble answer without a timeout; such a call is aborted
        /// (the request was never sent) and made again on a new connection.
        /// </summary>
        public static T Call<T>(Func<IConfigurationService, T> call)
        {
            for (var attempt = 1; ; attempt++)
            {
                var factory = new ChannelFactory<IConfigurationService>(new NetTcpBinding(SecurityMode.None), new EndpointAddress(Address));
                try
                {
                    // On a pool thread: Mono's WCF client completes calls through the current
                    // synchronization context, which xunit's would never run while this waits.
                    var task = System.Threading.Tasks.Task.Run(() =>
                    {
                        var channel = factory.CreateChannel();
                        var result = call(channel);
                        ((IClientChannel)channel).Close();
                        return result;
                    });
                    if (((IAsyncResult)task).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15)) || attempt == 3)
                    {
                        return task.GetAwaiter().GetResult();
                    }
                }
                finally
                {
                    factory.Abort();
                }
            }
        }

        /// <summary>
        /// A fresh machine: no settings file and no registry key; the folder exists, as the start
        /// step makes it.
        /// </summary>
        public static void ResetMachine()
        {
            if (Directory.Exists(SettingsFolder))
            {
                Directory.Delete(SettingsFolder, true);
            }
            Directory.CreateDirectory(SettingsFolder);
            Registry.LocalMachine.DeleteSubKeyTree(RegistryKeyPath, false);
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
                process.WaitForExit(10000);
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }
}
