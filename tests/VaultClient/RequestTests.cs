/*
 * Tests the vault API client's HTTP layer without a network. FakeHandler sits inside an
 * HttpClient, answers requests from a script in order and records each request and its body. Tests
 * go either through VaultClient, built by Vault around an ApiRequestSender for account "acme", or
 * call ApiRequestSender methods directly with an HttpClient. Each test scripts one answer per call
 * and then checks both the parsed results and the method, path and query recorded through Sent.
 * The theory maps error statuses, a non-JSON body and a refused connection to the client's
 * exception types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BusinessModel.Video;
using Entities;
using VaultAPI.Client;
using VaultAPI.Dto;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.MultiDock;
using Xunit;
using Client = VaultAPI.Client.VaultClient;

namespace Dallerex.Tests.VaultClient
{
    /// <summary>
    /// Answers each request with the next scripted (status, body) and records what was sent.
    /// Status 0 fails the send as a lost connection does.
    /// </summary>
    public class FakeHandler : HttpMessageHandler
    {
        /// <summary>
        /// FIFO queue of (status, body) pairs; each SendAsync consumes exactly one. A call beyond
        /// the script makes Dequeue throw InvalidOperationException.
        /// </summary>
        private readonly Queue<Tuple<int, string>> answers = new Queue<Tuple<int, string>>();
        /// <summary>
        /// Requests and Bodies grow together, so index i in both refers to the i-th call. Bodies
        /// holds null for requests without content.
        /// </summary>
        public readonly List<HttpRequestMessage> Requests = new List<HttpRequestMessage>();
        public readonly List<string> Bodies = new List<string>();

        /// <summary>
        /// Arguments are read in pairs, with the status at even positions and the body at odd ones.
        /// For example, (200, "a", 500, "b") queues two answers.
        /// </summary>
        public FakeHandler(params object[] statusAndBody)
        {
            for (int i = 0; i < statusAndBody.Length; i += 2)
                answers.Enqueue(Tuple.Create((int)statusAndBody[i], (string)statusAndBody[i + 1]));
        }

        /// <summary>
        /// Shows the i-th request as "METHOD path?query" without scheme or host, for example
        /// "DELETE /v1/cases/delete?caseId=3".
        /// </summary>
        public string Sent(int i = 0) => Requests[i].Method + " " + Requests[i].RequestUri.PathAndQuery;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests.Add(request);
            // The body is captured before the answer is chosen, so it is recorded even when this
            // send then fails.
            Bodies.Add(request.Content == null ? null : await request.Content.ReadAsStringAsync());
            var answer = answers.Dequeue();
            // A scripted status of 0 throws instead of returning, which is what HttpClient reports
            // when nothing accepts the connection.
            if (answer.Item1 == 0)
                throw new HttpRequestException("connection refused");
            // Every response carries its body as UTF-8 application/json content whatever the
            // status, so error text such as "boom" also reaches the client.
            return new HttpResponseMessage((HttpStatusCode)answer.Item1) { Content = new StringContent(answer.Item2, Encoding.UTF8, "application/json") };
        }
    }

    public class RequestTests
    {
        private const string Account = "acme";

        /// <summary>
        /// Initialize receives the sender and an HttpClient over the handler. The first scripted
        /// answer always goes to the test's first API call, so Initialize itself sends nothing
        /// through the handler.
        /// </summary>
        private static Client Vault(FakeHandler handler)
        {
            var client = new Client();
            client.Initialize(new ApiRequestSender(Account), new HttpClient(handler));
            return client;
        }

        /// <summary>
        /// A new sender is built on each use, always for account "acme".
        /// </summary>
        private static ApiRequestSender Sender => new ApiRequestSender(Account);

        [Fact]
        public void Bare_account_name_goes_into_the_production_host()
        {
            // The asserted URL shows a bare account name becoming the subdomain of a fixed host,
            // with API paths under /v1.
            var handler = new FakeHandler(200, "{\"Result\":true}");
            Assert.True(Sender.SendValidateIPRequest(new HttpClient(handler)));
            Assert.Equal("https://acme.cloudvault.example/v1/settings/validateip", handler.Requests[0].RequestUri.ToString());
        }

        [Fact]
        public void AdSync_sync_users_upload_link_and_run()
        {
            // Three answers for three calls. The test expects the plain "0" body to read as
            // SyncResult.Ok, then come the parts of the upload link, then a background task.
            var handler = new FakeHandler(200, "0", 200, "{\"StorageFileName\":\"u.json\",\"ContainerUri\":\"https://s.x.y/c\",\"FileSas\":\"?sig=1\"}",
                200, "{\"TaskId\":9,\"TaskStatus\":1}");
            var vault = Vault(handler);
            var dto = new SyncUsersDto();
            dto.Users.Add(new SyncUser { SyncType = SyncType.AddOrUpdate, User = new UserDto { Login = "jdoe" } });

            Assert.Equal(SyncResult.Ok, vault.SyncUsers(dto));
            Assert.Equal("https://s.x.y/c/u.json?sig=1", vault.AdSyncGenerateUploadLink().FileUrl);
            Assert.Equal(9, vault.AdSyncRun("u 1.json").TaskId);

            Assert.Equal("POST /v1/adsync/syncusers", handler.Sent(0));
            Assert.Contains("\"Login\":\"jdoe\"", handler.Bodies[0]);
            // The upload-link request is identified here only by the AdSync value in its Accept
            // header.
            Assert.Contains(Constants.AdSyncHeader, handler.Requests[1].Headers.Accept.ToString());
            // The file name is escaped into the query, with the space becoming %20.
            Assert.Equal("POST /v1/adsync/runsync?fileName=u%201.json", handler.Sent(2));
        }

        [Fact]
        public void Importer_users_and_categories()
        {
            var handler = new FakeHandler(200, "{\"Result\":0,\"Users\":[{\"Login\":\"jdoe\"}]}",
                200, "{\"Result\":true,\"Categories\":[{\"CategoryId\":4,\"CategoryName\":\"Traffic\"}]}");
            var vault = Vault(handler);

            Assert.Equal("jdoe", vault.GetImporterUsers().Users.Single().Login);
            // The categories go out in a POST, and the ids come back from the answer's Categories
            // array.
            var created = vault.CreateImporterCategories(new List<Category> { new Category { CategoryName = "Traffic" } });

            Assert.Equal(4, created.Categories.Single().CategoryId);
            Assert.Equal("GET /v1/importer/getusers", handler.Sent(0));
            Assert.Equal("POST /v1/importer/createcategories", handler.Sent(1));
        }

        [Fact]
        public void Video_upload_link_and_commit()
        {
            var handler = new FakeHandler(200, "{\"StorageFileName\":\"x_a b.mp4\",\"ContainerUri\":\"https://s.x.y/c\",\"FileSas\":\"?sig=2\"}",
                200, "{\"Result\":true,\"VideoId\":7}");
            var vault = Vault(handler);

            var link = vault.GetVideoLink("a b.mp4");
            var commit = vault.CommitVideo(new VideoModel { StorageFileName = link.StorageFileName });

            // FileUrl escapes the storage name ("x_a b.mp4" becomes "x_a%20b.mp4"). The commit
            // body still carries the unescaped name, as checked below.
            Assert.Equal("https://s.x.y/c/x_a%20b.mp4?sig=2", link.FileUrl);
            // The generate request carries the escaped file name plus a dateofrecord made only of
            // digits, dots and one underscore, in the shape 2024.05.06_10.00.00.
            Assert.Matches(@"^POST /v1/videos/generate\?filename=a%20b\.mp4&dateofrecord=\d{4}\.\d\d\.\d\d_\d\d\.\d\d\.\d\d$", handler.Sent(0));
            Assert.True(commit.Result);
            Assert.Equal(7, commit.VideoId);
            Assert.Equal("POST /v1/videos/commit", handler.Sent(1));
            Assert.Contains("\"StorageFileName\":\"x_a b.mp4\"", handler.Bodies[1]);
        }

        [Fact]
        public void Master_log_record_and_its_failure_result()
        {
            // The second answer is a 500 with a plain-text body.
            var handler = new FakeHandler(200, "{\"Result\":true}", 500, "boom");
            var vault = Vault(handler);

            Assert.True(vault.AddMasterLog(new Masterlog { EventMessage = "hello" }).Result);
            // AddMasterLog does not throw on a 500; it returns Result false with the server's text
            // in Message.
            var failed = vault.AddMasterLog(new Masterlog());

            Assert.Equal("POST /v1/masterlog/create", handler.Sent(0));
            Assert.Contains("\"EventMessage\":\"hello\"", handler.Bodies[0]);
            Assert.False(failed.Result);
            Assert.Contains("boom", failed.Message);
        }

        [Fact]
        public void Cases_filter_goes_out_as_query_and_delete_by_id()
        {
            var handler = new FakeHandler(200, "[{\"CaseId\":3,\"CaseName\":\"A\"}]", 200, "{\"Result\":true}");

            // CaseFilter properties become query parameters by name. Only the leading Name and the
            // adjacent paging pair are checked, so other parameters may appear between them.
            var cases = Sender.SendGetCasesRequest(new CaseFilter { Name = "A", PageNumber = 1, PageSize = 10 }, new HttpClient(handler));
            // Two HttpClients share one handler, so both calls draw from the same script and land
            // in the same lists in order.
            Assert.True(Sender.SendDeleteCaseRequest(3, new HttpClient(handler)).Result);

            Assert.Equal(3, cases.Single().CaseId);
            Assert.StartsWith("GET /v1/cases/getcases?Name=A&", handler.Sent(0));
            Assert.Contains("PageNumber=1&PageSize=10", handler.Sent(0));
            Assert.Equal("DELETE /v1/cases/delete?caseId=3", handler.Sent(1));
        }

        [Fact]
        public void Cameras_storage_users_and_multidock()
        {
            // Six answers for the six calls below, in the same order; only the first four paths
            // are checked.
            var handler = new FakeHandler(200, "{\"SerialNo\":\"SN 1\"}", 200, "{\"StorageUrl\":\"https://s.x.y\"}",
                200, "{\"UserName\":\"jdoe\"}", 200, "{\"Commands\":[]}", 200, "{\"Picture\":\"AQID\",\"MimeType\":\"image/png\"}",
                200, "{\"RoleName\":\"Patrol\"}");
            var http = new HttpClient(handler);

            Assert.Equal("SN 1", Sender.SendGetCamerasRequest("SN 1", http).SerialNo);
            Assert.Equal("https://s.x.y", Sender.SendGetStorageRequest(http).StorageUrl);
            Assert.Equal("jdoe", Sender.SendGetLoggedUserInfoRequest(http).UserName);
            // The MultiDock status goes out as a JSON POST that carries the MAC address in its
            // body.
            Assert.Empty(Sender.SendMultiDockUpdateStatusRequest(new MultiDockDto { MacAddress = "00:11:22:33:44:55" }, http).Commands);
            // GetImageUrl joins "data:", MimeType, ";base64," and the Picture text into a data
            // URI.
            Assert.Equal("data:image/png;base64,AQID", Sender.SendGetAvatarRequest(new AvatarFilter { UserId = 1 }, http).GetImageUrl());
            Assert.Equal("Patrol", Sender.SendGetUserPermissionsRequest(1, http).RoleName);

            // The serial number is escaped into the query string.
            Assert.Equal("GET /v1/cameras/getcamera?serialNumber=SN%201", handler.Sent(0));
            Assert.Equal("GET /v1/systemstorage/getstorage", handler.Sent(1));
            Assert.Equal("GET /v1/users/getLoggeduserinfo", handler.Sent(2));
            Assert.Equal("POST /v1/multidock/updatestatus", handler.Sent(3));
            Assert.Contains("00:11:22:33:44:55", handler.Bodies[3]);
        }

        [Fact]
        public void Settings_and_videos_read_their_answers()
        {
            var handler = new FakeHandler(200, "{\"Result\":true}", 200, "{\"Size\":1234,\"Result\":true}",
                200, "{\"ContainerUri\":\"https://s.x.y/c\",\"FileSas\":\"?sig=3\"}", 200, "[{\"LocationId\":12,\"LocationName\":\"1 Main St\"}]",
                200, "{\"Picture\":\"BAU=\",\"MimeType\":\"image/jpeg\"}");
            var http = new HttpClient(handler);

            // An array of settings is posted as a JSON array, so the body starts "[{".
            Assert.True(Sender.SendPostSettingsRequest(new[] { new Setting { SettingValue = "on" } }, http).Result);
            Assert.Equal(1234L, Sender.SendGetFileSizeRequest("v.mp4", http));
            // The download link is built from ContainerUri, the escaped requested name and
            // FileSas, because the answer has no StorageFileName.
            Assert.Equal("https://s.x.y/c/v%201.mp4?sig=3", Sender.SendDownloadVideoRequest("v 1.mp4", http).FileUrl);
            // A null filter is accepted, and the locations are parsed from a top-level JSON array.
            var location = Sender.SendGetVideoLocationsRequest(null, http).Single();
            Assert.Equal(Tuple.Create(12, "1 Main St"), Tuple.Create(location.LocationId, location.LocationName));
            // The Picture string is read as base64 into the byte array that is asserted here.
            Assert.Equal(new byte[] { 4, 5 }, Sender.SendGetThumbnailRequest(new ThumbnailFilter { VideoId = 3 }, http).Picture);

            Assert.Equal("POST /v1/settings/postsettings", handler.Sent(0));
            Assert.StartsWith("[{", handler.Bodies[0]);
            Assert.Equal("GET /v1/videos/getfilesize?filename=v.mp4", handler.Sent(1));
            Assert.Equal("GET /v1/videos/download?filename=v%201.mp4", handler.Sent(2));
        }

        [Fact]
        public void Shared_video_and_file_links()
        {
            var handler = new FakeHandler(200, "[{\"Result\":true,\"VideoInfo\":{\"VideoId\":7}}]", 200, "[{\"SharedLinkId\":5,\"VideoId\":7}]",
                200, "{\"Result\":true}");
            var http = new HttpClient(handler);

            var shared = Sender.SendShareVideosRequest(new[] { new VaultAPI.Dto.SharedLinks.CreateSharedVideoDto { VideoId = 7 } }, http);
            var links = Sender.SendGetSharedFilesRequest(7, http);
            Assert.True(Sender.SendDeleteSharedFileRequest(5, http).Result);

            Assert.Equal(7, shared.Single().VideoInfo.VideoId);
            Assert.Equal(5, links.Single().SharedLinkId);
            Assert.Equal("POST /v1/sharedvideos/create", handler.Sent(0));
            // The video id travels as a FileId query parameter, which is checked only by Contains.
            Assert.Contains("FileId=7", handler.Sent(1));
            Assert.Equal("DELETE /v1/sharedfiles/delete?SharedLinkId=5", handler.Sent(2));
        }

        /// <summary>
        /// Each row sends one storage request with a single scripted answer. 401 must give
        /// UnauthorizedAPIAccessException, 403 IPRestrictedException, 503
        /// ServerUnavailableException, a 200 with non-JSON DeserializationException, and 0 (handler
        /// throws) LostInternetConnectionException.
        /// </summary>
        [Theory]
        [InlineData(401, "{}", typeof(UnauthorizedAPIAccessException))]
        [InlineData(403, "{}", typeof(IPRestrictedException))]
        [InlineData(503, "down", typeof(ServerUnavailableException))]
        [InlineData(200, "<html>", typeof(DeserializationException))]
        [InlineData(0, "", typeof(LostInternetConnectionException))]
        public void Failures_become_the_client_exceptions(int status, string body, Type expected)
        {
            // Record.Exception returns the thrown exception or null. A null makes the IsType check
            // below fail.
            var ex = Record.Exception(() => Sender.SendGetStorageRequest(new HttpClient(new FakeHandler(status, body))));

            Assert.IsType(expected, ex);
            // The CAD-RMS and AD Sync status polls retry only when the inner exception is an
            // AggregateException of HttpRequestException.
            if (status == 0)
                Assert.IsType<HttpRequestException>(Assert.IsType<AggregateException>(ex.InnerException).InnerException);
        }
    }
}
