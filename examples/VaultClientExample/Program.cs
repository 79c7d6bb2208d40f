/*
 * Command-line demo that checks access with the given account and token, then initializes a
 * VaultClient with the same values and prints the results of a few CAD-RMS, master-log and
 * video-link calls. It exits with 2 when fewer than two arguments are given, 1 when the access
 * check fails, and 0 after all calls finish.
 */
using System;
using System.Linq;
using VaultAPI.Client;
using VaultAPI.Dto;

namespace VaultClientExample
{
    /// <summary>
    /// Signs in to the cloud API (or the stand-in stubs/VaultServer) and makes a few calls.
    /// Usage: VaultClientExample.exe &lt;account name or https URL&gt; &lt;access token&gt;
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: VaultClientExample.exe <account name or https://host:port> <access token>");
                return 2;
            }

            // CheckAPIAccess reports the failure text through error, and "example" is passed as
            // the second argument both here and to Initialize.
            if (!VaultClient.CheckAPIAccess(args[0], "example", args[1], out string error))
            {
                Console.WriteLine($"Sign-in failed: {error}");
                return 1;
            }

            var client = new VaultClient();
            client.Initialize(args[0], "example", args[1]);
            Console.WriteLine($"CAD-RMS sync: {client.CheckForActive()}");
            Console.WriteLine($"CAD-RMS categories: {string.Join(", ", client.GetCategories())}");

            var dto = new SyncCadRmsDto { UseId = true };
            // The record's Category is the first category the server reports, or null when that
            // list is empty.
            dto.Records.Add(new CadRmsRecord
            {
                LoginOrId = "1001", StartTime = DateTime.Now.AddHours(-1), StopTime = DateTime.Now,
                Category = client.GetCategories().FirstOrDefault(), ReportNumber = "R-1", EventNumber = "E-1"
            });
            Console.WriteLine($"CAD-RMS sync of 1 record: {client.SyncCadRms(dto)}");

            var log = client.AddMasterLog(new Entities.Masterlog { EventMessage = "example", Timestamp = DateTime.Now });
            Console.WriteLine($"Master log record added: {log.Result}");

            var link = client.GetVideoLink("example.mp4");
            Console.WriteLine($"Video upload link: {link.FileUrl}");
            return 0;
        }
    }
}
