/*
 * Runs the vault client against a real local VaultServer process over HTTPS instead of scripted
 * answers. VaultServerProcess finds the built server by walking up from the test base directory
 * and starts it through dotnet with a port, the shared token and any extra options. It collects
 * standard output and blocks until a line announces listening; Dispose kills the process and waits
 * for it. Tests check what reached the server through its Output text. Ports differ between tests,
 * and a test that reuses a port disposes one server before starting the next.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using BusinessModel.Video;
using BackgroundTaskStatus = Entities.BackgroundTaskStatus;
using Newtonsoft.Json;
using VaultAPI.Client;
using VaultAPI.Dto;
using Xunit;
using Client = VaultAPI.Client.VaultClient;

namespace Dallerex.Tests.VaultClient
{
    /// <summary>
    /// Runs stubs/VaultServer (built, its certificate trusted by Mono) on a port; stopped by process id.
    /// </summary>
    public sealed class VaultServerProcess : IDisposable
    {
        /// <summary>
        /// Passed to the server on its command line and used by the tests to sign in. The test
        /// below expects "wrong-token" to be rejected.
        /// </summary>
        public const string Token = "test-access-token";
        private readonly Process process;
        /// <summary>
        /// Output is appended on the process reader's thread and read by the test thread, so both
        /// sides lock it.
        /// </summary>
        private readonly StringBuilder output = new StringBuilder();

        public VaultServerProcess(int port, string options = "")
        {
            Url = "https://127.0.0.1:" + port;
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs parent directories until the built dll is found under one of them. If the
            // root is passed, dir becomes null and the assertion fails with its message.
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "stubs/VaultServer/bin/Debug/net10.0/VaultServer.dll")))
                dir = dir.Parent;
            Assert.True(dir != null, "stubs/VaultServer is not built");
            // Set by the output handler. The constructor waits up to 30 seconds, so a server that
            // never starts fails the test instead of hanging it.
            var listening = new ManualResetEventSlim();
            process = new Process
            {
                StartInfo = new ProcessStartInfo("dotnet",
                    $"\"{Path.Combine(dir.FullName, "stubs/VaultServer/bin/Debug/net10.0/VaultServer.dll")}\" --port {port} --token {Token} {options}")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true },
            };
            process.OutputDataReceived += (s, e) =>
            {
                lock (output) output.AppendLine(e.Data);
                // e.Data is null once the stream ends; "?. == true" treats that as no match.
                if (e.Data?.Contains("listening on") == true) listening.Set();
            };
            process.Start();
            // Both streams are read asynchronously, but only standard output has a handler, so
            // error text is read and not kept.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            Assert.True(listening.Wait(TimeSpan.FromSeconds(30)), "stand-in did not start");
        }

        public string Url { get; }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Dispose()
        {
            // Kill only a running process. WaitForExit makes sure it has ended before the next
            // server is started on the same port.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }

    public class StandInTests
    {
        [Fact]
        public void SignIn_and_CadRms_sync_on_the_stand_in()
        {
            // The --categories option sets what GetCategories returns, in the asserted order.
            using (var server = new VaultServerProcess(44380, "--categories Traffic,Arrest"))
            {
                var vault = new Client();
                vault.Initialize(server.Url, "tester", VaultServerProcess.Token);
                var dto = new SyncCadRmsDto { UseId = true };
                dto.Records.Add(new CadRmsRecord { LoginOrId = "1001", Category = "Traffic", ReportNumber = "R-1", EventNumber = "E-1" });

                Assert.Equal(SyncResult.Ok, vault.CheckForActive());
                Assert.Equal(new[] { "Traffic", "Arrest" }, vault.GetCategories());
                Assert.Equal(SyncResult.Ok, vault.SyncCadRms(dto));
                // The server writes each received record to its output, which these assertions
                // search.
                Assert.Contains("CAD-RMS record: LoginOrId=1001", server.Output);
                Assert.Contains("Category=Traffic ReportNumber=R-1 EventNumber=E-1", server.Output);

                // The file variant: upload to the link handed out, then follow the background task.
                var link = vault.GenerateCadRmsFile();
                // Changing the same record tells the file upload apart from the direct sync in the
                // server output.
                dto.Records.Single().LoginOrId = "2002";
                using (var http = new HttpClient())
                    Assert.True(http.PutAsync(link.FileUrl, new StringContent(JsonConvert.SerializeObject(dto))).Result.IsSuccessStatusCode);
                var task = vault.SyncCadRmsFile(link.StorageFileName);
                // Polls at most 50 times with 200 ms pauses (about 10 seconds) until the task is
                // Completed or Failed. Whatever state it is in then, the test expects Completed.
                for (int i = 0; i < 50 && task.TaskStatus != BackgroundTaskStatus.Completed && task.TaskStatus != BackgroundTaskStatus.Failed; i++)
                {
                    Thread.Sleep(200);
                    task = vault.GetCadRmsSyncStatus(task.TaskId);
                }

                Assert.Equal(BackgroundTaskStatus.Completed, task.TaskStatus);
                Assert.Equal("1 records synced", task.Message);
                Assert.Contains("CAD-RMS record: LoginOrId=2002", server.Output);
            }
        }

        [Fact]
        public void Inactive_CadRms_sync_is_reported()
        {
            using (var server = new VaultServerProcess(44381, "--cadrms-active false"))
            {
                var vault = new Client();
                vault.Initialize(server.Url, "tester", VaultServerProcess.Token);

                // With CAD-RMS turned off on the server, CheckForActive gives SyncDisabled and
                // SyncCadRms gives Error.
                Assert.Equal(SyncResult.SyncDisabled, vault.CheckForActive());
                Assert.Equal(SyncResult.Error, vault.SyncCadRms(new SyncCadRmsDto()));
            }
        }

        [Fact]
        public void CheckAPIAccess_texts()
        {
            // Shared by every call below; each out argument overwrites it.
            string error;
            using (var server = new VaultServerProcess(44382))
            {
                Assert.True(Client.CheckAPIAccess(server.Url, "tester", VaultServerProcess.Token, out error));
                Assert.Equal("", error);
                Assert.False(Client.CheckAPIAccess(server.Url, "tester", "wrong-token", out error));
                Assert.Equal("Invalid credentials", error);
            }

            // Nothing listens on the port any more.
            Assert.False(Client.CheckAPIAccess("https://127.0.0.1:44382", "tester", VaultServerProcess.Token, out error));
            // The first server has been killed, so the connection fails, and the test expects this
            // text.
            Assert.Equal("server is unavailable", error);

            using (var server = new VaultServerProcess(44383, "--restricted-ips 127.0.0.1"))
            {
                Assert.False(Client.CheckAPIAccess(server.Url, "tester", VaultServerProcess.Token, out error));
                Assert.Equal("Your IP address is restricted", error);
            }
        }

        [Fact]
        public void Video_link_and_commit_sign_in_again_after_401()
        {
            // The client signs in against one server process, and that process is then disposed.
            var vault = new Client();
            using (var server = new VaultServerProcess(44384))
                vault.Initialize(server.Url, "tester", VaultServerProcess.Token);

            // A restarted server no longer knows the bearer the client holds: the first try is
            // answered 401, the client signs in again and retries.
            using (var server = new VaultServerProcess(44384))
                Assert.NotNull(vault.GetVideoLink("a.mp4"));
            // The third run commits a file that was never uploaded. The test expects Result false
            // and a message that names the file.
            using (var server = new VaultServerProcess(44384))
            {
                var result = vault.CommitVideo(new VideoModel { VideoId = 3, StorageFileName = "never-uploaded.mp4" });

                Assert.False(result.Result);
                Assert.Equal("File never-uploaded.mp4 was not uploaded", result.Message);
            }
        }
    }
}
