// Stand-in for the cloud evidence service's HTTPS API, the server that VaultAPI.Client talks to.
// Written from the client's calls: sign-in with the account's access token, IP validation, bearer
// checks, the CAD-RMS calls (records received are kept and printed to stdout), uploads to the links
// it hands out, background sync tasks, and a plain in-memory store for every other call.
//
// dotnet VaultServer.dll --port 44300 --token <access token> [--categories "A,B"] [--cadrms-active true|false]
//                        [--restricted-ips 127.0.0.1] [--cert-dir <dir>] [--make-cert]
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

var opts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
for (int i = 0; i < args.Length; i++)
{
    if (!args[i].StartsWith("--")) continue;
    bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("--");
    opts[args[i].Substring(2)] = hasValue ? args[++i] : "true";
}
string Opt(string name, string fallback = null) => opts.TryGetValue(name, out var v) ? v : fallback;
string[] List(string name) => (Opt(name) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

// One certificate a machine user (~/.config/VaultServer/cert), so the one Mono trusts stays valid for every build.
string certDir = Path.GetFullPath(Opt("cert-dir", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VaultServer", "cert")));
var certificate = Server.LoadOrCreateCertificate(certDir);
Console.WriteLine($"Certificate: {Path.Combine(certDir, "cert.pem")}");
if (opts.ContainsKey("make-cert")) return;

int port = int.Parse(Opt("port") ?? throw new ArgumentException("--port is required"));
var server = new Server(
    Opt("token") ?? throw new ArgumentException("--token is required"),
    $"https://127.0.0.1:{port}",
    List("categories"),
    !string.Equals(Opt("cadrms-active", "true"), "false", StringComparison.OrdinalIgnoreCase),
    List("restricted-ips"));

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
// Unlike a hosted service, the stub listens only on the loopback address, over HTTPS with its own
// self-signed certificate.
builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(certificate)));
var app = builder.Build();
app.Use(server.Guard);
server.Map(app);
app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine($"VaultServer listening on {server.BaseAddress}"));
app.Run();

class Server
{
    static readonly JsonSerializerOptions Json = new() { PropertyNamingPolicy = null };
    static readonly JsonNodeOptions NodeOptions = new() { PropertyNameCaseInsensitive = true };
    const string TokenPath = "/v1/token", UploadPath = "/upload", ValidateIpPath = "/v1/settings/validateip";
    const int TokenLifetimeSeconds = 24 * 60 * 60;

    readonly string accessToken;
    readonly string[] categories;
    readonly bool cadRmsActive;
    readonly HashSet<string> restrictedIps;
    /// <summary>
    /// The signing key is random for each run, so upload links handed out before a restart get 403
    /// afterwards.
    /// </summary>
    readonly byte[] sasKey = RandomNumberGenerator.GetBytes(32);
    readonly ConcurrentDictionary<string, (string Login, DateTime Expires)> bearers = new();
    /// <summary>
    /// Uploaded bytes and every stored set live only in this process's memory and are lost when it
    /// exits.
    /// </summary>
    readonly ConcurrentDictionary<string, byte[]> uploads = new();
    readonly Dictionary<string, List<JsonObject>> sets = new(StringComparer.OrdinalIgnoreCase);
    readonly object sync = new();
    int lastId;

    public Server(string accessToken, string baseAddress, string[] categories, bool cadRmsActive, string[] restrictedIps)
    {
        this.accessToken = accessToken;
        BaseAddress = baseAddress;
        this.categories = categories;
        this.cadRmsActive = cadRmsActive;
        this.restrictedIps = new HashSet<string>(restrictedIps);
    }

    public string BaseAddress { get; }

    /// <summary>Restricted addresses get 403 everywhere; the other calls need an issued bearer.</summary>
    public async Task Guard(HttpContext ctx, Func<Task> next)
    {
        string ip = ctx.Connection.RemoteIpAddress?.MapToIPv4().ToString();
        if (ip != null && restrictedIps.Contains(ip))
        {
            await Results.Json(new { Result = false, Message = $"IP address {ip} is restricted" }, Json, statusCode: 403).ExecuteAsync(ctx);
            return;
        }
        string path = ctx.Request.Path.Value ?? "";
        // Sign-in, IP validation (asked before sign-in) and uploads (signed links) go without a bearer.
        if (!path.StartsWith(TokenPath, StringComparison.OrdinalIgnoreCase) && !path.StartsWith(UploadPath, StringComparison.OrdinalIgnoreCase)
            && !path.Equals(ValidateIpPath, StringComparison.OrdinalIgnoreCase))
        {
            string auth = ctx.Request.Headers.Authorization.ToString();
            if (!auth.StartsWith("Bearer ") || !bearers.TryGetValue(auth.Substring(7), out var b) || b.Expires < DateTime.UtcNow)
            {
                await Results.Json(new { Message = "Authorization has been denied for this request." }, Json, statusCode: 401).ExecuteAsync(ctx);
                return;
            }
            ctx.Items["login"] = b.Login;
        }
        await next();
    }

    public void Map(WebApplication app)
    {
        // Sign-in: the password must be the account's access token.
        foreach (var p in new[] { "/v1/token", "/v1/token/vrt", "/v1/token/mobile" })
            app.MapPost(p, async ctx =>
            {
                var form = await ctx.Request.ReadFormAsync();
                // Only the password is checked, against the one access token, and any username is
                // accepted and kept as the bearer's login.
                IResult r = form["password"] == accessToken
                    ? Results.Json(Issue(form["username"]), Json)
                    : Results.Json(new { Message = "The user name or password is incorrect.", Result = false, Code = 0 }, Json, statusCode: 400);
                await r.ExecuteAsync(ctx);
            });
        // Two-factor sign-in and security codes are never served here: both routes always answer
        // 400 with Code 4, whatever is posted.
        foreach (var p in new[] { "/v1/token/mobile2factor", "/v1/token/sendsecuritycode" })
            app.MapPost(p, () => Results.Json(new { Message = "Two-factor authentication is not enabled for this account.", Code = 4 }, Json, statusCode: 400));

        // Uploads and downloads through the links handed out (signed per file name).
        app.MapMethods(UploadPath + "/{name}", new[] { "PUT", "POST" }, async (HttpContext ctx, string name) =>
        {
            // The sig value must equal the hex HMAC-SHA256 of the file name under the key for this
            // run. It carries no expiry, so the one-hour SasDuration reported by Link and
            // DownloadLink is not enforced.
            if (ctx.Request.Query["sig"] != Sign(name)) return Results.StatusCode(403);
            using var ms = new MemoryStream();
            await ctx.Request.Body.CopyToAsync(ms);
            uploads[name] = ms.ToArray();
            Console.WriteLine($"Upload: {name} ({ms.Length} bytes)");
            return Results.StatusCode(201);
        });
        app.MapGet(UploadPath + "/{name}", (HttpContext ctx, string name) =>
            ctx.Request.Query["sig"] == Sign(name) && uploads.TryGetValue(name, out var data) ? Results.Bytes(data) : Results.NotFound());

        // Many routes answer less than the client asks for. The filter query parameters that the
        // client appends to the video and file lists are ignored, and every stored video is
        // returned. The paged route returns all videos in one page. getlicenses always reports 0
        // licenses, multidock status always answers with no commands and no location, and a shared
        // video's thumbnail is always null.
        var routes = new List<(string Verb, string Path, Func<HttpContext, JsonNode, object> Handle)>
        {
            ("GET", ValidateIpPath, (c, b) => new { Result = true }),

            // CAD-RMS
            ("GET", "/v1/cadrms/checkforactive", (c, b) => cadRmsActive ? 0 : 2),
            ("GET", "/v1/cadrms/categories", (c, b) => new { Categories = categories }),
            ("GET", "/v1/cadrms/getsupportedversions", (c, b) => new { Versions = new[] { "1", "2" } }),
            ("POST", "/v1/cadrms/sync", (c, b) => { var r = SyncCadRms(b); return new { r.HasSucceeded, r.NoOfRecordsModified }; }),
            ("POST", "/v1/cadrms/generatefile", (c, b) => Link(null, ".json")),
            ("POST", "/v1/cadrms/syncfile", (c, b) => StartTask(Q(c, "fileName"), data =>
            {
                var r = SyncCadRms(JsonNode.Parse(data, NodeOptions));
                return r.HasSucceeded ? $"{r.NoOfRecordsModified} records synced" : throw new InvalidOperationException("CAD-RMS sync is not active");
            })),
            ("GET", "/v1/cadrms/getsyncstatus", (c, b) => Get("tasks", "TaskId", Q(c, "taskId"))),

            // AD sync and importer
            ("GET", "/v1/adsync/getusers", (c, b) => SyncUsersSnapshot()),
            ("POST", "/v1/adsync/syncusers", (c, b) => { ApplySyncUsers(b); return 0; }),
            ("GET", "/v1/adsync/checkforactive", (c, b) => 0),
            ("POST", "/v1/adsync/generatelink", (c, b) => Link(null, ".json")),
            ("POST", "/v1/adsync/runsync", (c, b) => StartTask(Q(c, "fileName"), data =>
            {
                ApplySyncUsers(JsonNode.Parse(data, NodeOptions));
                return "AD sync completed";
            })),
            ("GET", "/v1/adsync/getsyncstatus", (c, b) => Get("tasks", "TaskId", Q(c, "taskId"))),
            ("GET", "/v1/importer/getusers", (c, b) => SyncUsersSnapshot()),
            ("POST", "/v1/importer/importusers", (c, b) => { ApplySyncUsers(b); return SyncUsersSnapshot(); }),
            ("POST", "/v1/importer/createcategories", (c, b) => new { Result = true, Message = "", Categories = Add("categories", "CategoryId", b) }),

            // Cases
            ("GET", "/v1/cases/getcategories", (c, b) => All("categories")),
            ("GET", "/v1/cases/getcases", (c, b) => All("cases")),
            ("GET", "/v1/cases/getcases/lightweight", (c, b) => All("cases")),
            ("POST", "/v1/cases/create", (c, b) => new { Result = true, Message = "", CaseId = Id(Add("cases", "CaseId", b)[0], "CaseId") }),
            ("PUT", "/v1/cases/edit", (c, b) => Edit("cases", "CaseId", b)),
            ("DELETE", "/v1/cases/delete", (c, b) => Delete("cases", "CaseId", Q(c, "caseId"))),
            ("POST", "/v1/cases/generatefile", (c, b) => Link(Q(c, "fileName"), "")),
            ("POST", "/v1/cases/commit", (c, b) => Commit(Q(c, "fileName"), "casefiles", "CaseFileId")),
            ("GET", "/v1/cases/downloadfile", (c, b) => DownloadLink(Q(c, "fileName"))),
            ("GET", "/v1/cases/getfiles", (c, b) => All("casefiles")),
            ("GET", "/v1/cases/fileexists", (c, b) => Exists("casefiles", "StorageFileName", Q(c, "fileName"))),
            ("DELETE", "/v1/cases/deletefile", (c, b) => Delete("casefiles", "CaseFileId", Q(c, "caseFileId"))),
            ("GET", "/v1/cases/getcasestatus", (c, b) => All("casestatus")),

            // Cameras
            ("POST", "/v1/cameras/postcamera", (c, b) => Put("cameras", "SerialNo", b)),
            ("POST", "/v1/cameras/checkout", (c, b) => Put("cameras", "SerialNo", b)),
            ("GET", "/v1/cameras/getcamera", (c, b) => Get("cameras", "SerialNo", Q(c, "serialNumber"))),
            ("GET", "/v1/cameras/getlicenses", (c, b) => new { Result = true, Message = "", Cameras = All("cameras").Count, Licenses = 0 }),
            ("GET", "/v1/cameras/getassignedcameras", (c, b) => new { Cameras = Serials(true) }),
            ("POST", "/v1/cameras/updatepublickey", (c, b) => Edit("cameras", "SerialNo", new JsonObject { ["SerialNo"] = S(b, "SerialNumber"), ["PublicKey"] = S(b, "PublicKey") })),
            ("GET", "/v1/cameras/serialnumbers", (c, b) => new { Cameras = Serials(false), TotalItemsCount = Serials(false).Count }),

            // Master log, multidock, storage, settings
            ("GET", "/v1/masterlog/getrecords", (c, b) => All("masterlog")),
            ("POST", "/v1/masterlog/create", (c, b) => Ok(Add("masterlog", "EventId", b))),
            ("POST", "/v1/masterlog/createbulk", (c, b) => Ok(Add("masterlog", "EventId", b))),
            ("POST", "/v1/multidock/updatestatus", (c, b) => { Put("multidocks", "MacAddress", b); return new { Commands = new object[0], Location = (object)null }; }),
            ("GET", "/v1/systemstorage/getstorage", (c, b) => new { StorageUrl = BaseAddress + UploadPath, QueryInfo = new Dictionary<string, string> { ["sig"] = "per file, from the upload links" } }),
            ("GET", "/v1/settings/getsettings", (c, b) => All("settings")),
            ("POST", "/v1/settings/postsettings", (c, b) => { foreach (var s in Items(b)) Put("settings", "SettingName", s); return Ok(null); }),
            ("GET", "/v1/settings/getlogo", (c, b) => Last("logo")),
            ("POST", "/v1/settings/addlogo", (c, b) => Ok(Add("logo", null, b))),
            ("GET", "/v1/settings/validateguid", (c, b) => new { Result = Guid.TryParse(Q(c, "guid"), out _), Message = "" }),
            ("GET", "/v1/settings/tags", (c, b) => All("tags")),

            // Videos
            ("GET", "/v1/videos/getvideos", (c, b) => All("videos")),
            ("GET", "/v1/videos/getvideo", (c, b) => Get("videos", "VideoId", Q(c, "videoId"))),
            ("GET", "/v1/videos/getvideos/lightweight", (c, b) => All("videos")),
            ("GET", "/v1/videos/files", (c, b) => All("videos")),
            ("GET", "/v1/videos/files/paged", (c, b) => new { Videos = All("videos"), TotalItemsCount = All("videos").Count }),
            ("GET", "/v1/videos/filenames", (c, b) => All("videos").Select(v => new { FileName = S(v, "StorageFileName"), FileNameId = Id(v, "VideoId") }).ToList()),
            ("GET", "/v1/videos/locations", (c, b) => All("videos").Select(v => v["VideoLocation"] as JsonObject).Where(l => l != null)
                .Select(l => new { LocationId = Id(l, "VideoLocationId"), LocationName = string.Join(", ", new[] { "AddressLine1", "AddressLine2", "City", "State", "Country", "ZipCode" }.Select(p => S(l, p)).Where(t => !string.IsNullOrEmpty(t))) })
                .DistinctBy(l => l.LocationId).ToList()),
            ("GET", "/v1/videos/getvideourl", (c, b) => uploads.ContainsKey(Q(c, "filename") ?? "") ? new { VideoUrl = BaseAddress + UploadPath + "/" + Uri.EscapeDataString(Q(c, "filename")) + "?sig=" + Sign(Q(c, "filename")) } : Results.NotFound()),
            ("POST", "/v1/videos/updatesas", (c, b) => new { FileSas = "?sig=" + Sign(Q(c, "filename")), Result = uploads.ContainsKey(Q(c, "filename")) }),
            ("GET", "/v1/videos/getfilesize", (c, b) => new { Size = uploads.TryGetValue(Q(c, "filename"), out var d) ? d.LongLength : 0L, Result = uploads.ContainsKey(Q(c, "filename")) }),
            ("POST", "/v1/videos/rollbackupload", (c, b) => new { Result = uploads.TryRemove(Q(c, "filename"), out _), Message = "" }),
            ("GET", "/v1/videos/exists", (c, b) => Exists("videos", "StorageFileName", Q(c, "filename"))),
            ("PUT", "/v1/videos/edit", (c, b) => Edit("videos", "VideoId", b)),
            ("DELETE", "/v1/videos/delete", (c, b) => Delete("videos", "VideoId", Q(c, "videoId"))),
            ("GET", "/v1/videos/download", (c, b) => DownloadLink(Q(c, "filename"))),
            ("POST", "/v1/videos/commit", (c, b) => CommitVideo(b)),
            ("POST", "/v1/videos/commitfrommigrationtool", (c, b) => CommitVideo(b)),
            ("POST", "/v1/videos/queryVideos", (c, b) => All("videos").Where(v => S(v, "CameraSerialNumber") == S(b, "CameraSerialNumber") && S(v, "DigitalSignature") == S(b, "DigitalSignature")).ToList()),
            ("POST", "/v1/videos/generate", (c, b) => Link(Q(c, "filename"), "")),
            ("GET", "/v1/videos/getthumbnail", (c, b) => ImageOf(All("videos").FirstOrDefault(v => S(v, "VideoId") == Q(c, "VideoId")), "Thumbnail", null)),

            // Users
            // No call of the client carries roles: a stored user gets a plain role named after its synced group.
            ("GET", "/v1/users/getuserpermissions", (c, b) => All("users").FirstOrDefault(u => S(u, "Id") == Q(c, "userid")) is JsonObject u
                ? new { RoleName = S(u["UserGroup"], "GroupName") } : Results.NotFound(new { Message = $"UserId {Q(c, "userid")} not found" })),
            ("GET", "/v1/users/getloggeduserinfo", (c, b) => All("users").Where(u => S(u, "Login") == (string)c.Items["login"]).Select(ToUserModel).FirstOrDefault() ?? new { UserName = c.Items["login"] }),
            ("GET", "/v1/users/getusers", (c, b) => All("users").Select(ToUserModel).ToList()),
            ("GET", "/v1/users/getusers/lightweight", (c, b) => All("users").Select(ToUserModel).ToList()),
            ("GET", "/v1/users/getusersandgroups/lightweight", (c, b) => All("users").Select(ToUserModel).Concat(All("usergroups").Select(g => new { UserId = Id(g, "UserGroupId"), UserName = S(g, "GroupName"), IsGroup = true })).ToList()),
            ("GET", "/v1/users/getavatar", (c, b) => ImageOf(All("users").FirstOrDefault(u => S(u, "Id") == Q(c, "UserId")), "Picture", "PictureMimeType")),
            ("POST", "/v1/token/securityquestion", (c, b) => Ok(Add("securityanswers", null, b))),

            // Shared videos and files
            ("POST", "/v1/sharedvideos/create", (c, b) => Items(b).Select(v =>
            {
                // A shared video keeps only the posted VideoId and FileType, under a fresh random
                // token.
                var info = new JsonObject { ["Result"] = true, ["Message"] = "", ["Token"] = Guid.NewGuid().ToString(), ["VideoId"] = v["VideoId"]?.DeepClone(), ["FileType"] = v["FileType"]?.DeepClone() };
                Add("sharedvideos", null, info);
                return new { Result = true, Message = "", VideoInfo = info };
            }).ToList()),
            ("GET", "/v1/sharedvideos/getvideoinfo", (c, b) => Get("sharedvideos", "Token", Q(c, "token"))),
            ("GET", "/v1/sharedvideos/getvideothumbnail", (c, b) => Get("sharedvideos", "Token", Q(c, "token")) is JsonObject ? new { Result = true, Message = "", Thumbnail = (object)null } : Results.NotFound()),
            ("DELETE", "/v1/sharedvideos/delete", (c, b) => Delete("sharedvideos", "Token", Q(c, "token"))),
            ("POST", "/v1/sharedfiles/create", (c, b) => { Add("sharedfiles", "SharedLinkId", b); return All("sharedfiles").Where(f => S(f, "VideoId") == S(b, "VideoId")).ToList(); }),
            ("GET", "/v1/sharedfiles/getlinks", (c, b) => All("sharedfiles").Where(f => S(f, "VideoId") == Q(c, "FileId")).ToList()),
            ("DELETE", "/v1/sharedfiles/delete", (c, b) => Delete("sharedfiles", "SharedLinkId", Q(c, "SharedLinkId"))),
        };

        foreach (var route in routes)
            app.MapMethods(route.Path, new[] { route.Verb }, async ctx =>
            {
                JsonNode body = null;
                if (ctx.Request.ContentLength > 0 || ctx.Request.Headers.TransferEncoding.Count > 0)
                {
                    using var reader = new StreamReader(ctx.Request.Body);
                    string text = await reader.ReadToEndAsync();
                    if (text.Length > 0) body = JsonNode.Parse(text, NodeOptions);
                }
                object answer;
                // All handlers run under one lock, so requests are served one at a time against
                // the shared sets and the id counter.
                lock (sync) answer = route.Handle(ctx, body);
                await (answer as IResult ?? Results.Json(answer, Json)).ExecuteAsync(ctx);
            });
    }

    object Issue(string login)
    {
        string bearer = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        // Bearers are random and last 24 hours but live only in memory, so a restart invalidates
        // every issued token.
        bearers[bearer] = (login, DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds));
        return new Dictionary<string, object> { ["access_token"] = bearer, ["token_type"] = "bearer", ["expires_in"] = TokenLifetimeSeconds };
    }

    /// <summary>Keeps and prints every CAD-RMS record received.</summary>
    (bool HasSucceeded, int NoOfRecordsModified) SyncCadRms(JsonNode dto)
    {
        // With --cadrms-active false, a sync keeps and prints nothing and reports failure with 0
        // records.
        if (!cadRmsActive) return (false, 0);
        var records = Items(dto?["Records"]).ToList();
        Console.WriteLine($"CAD-RMS sync: {records.Count} record(s), UseId={S(dto, "UseId")}, UseStopTime={S(dto, "UseStopTime")}, TimeDelay={S(dto, "TimeDelay")}");
        foreach (var r in records)
        {
            Console.WriteLine($"CAD-RMS record: LoginOrId={S(r, "LoginOrId")} StartTime={S(r, "StartTime")} StopTime={S(r, "StopTime")} Category={S(r, "Category")} ReportNumber={S(r, "ReportNumber")} EventNumber={S(r, "EventNumber")}");
            Add("cadrms", null, r);
        }
        return (true, records.Count);
    }

    /// <summary>Applies AddOrUpdate (1) and Delete (2) items of a SyncUsersDto to the account's users, groups and locations.</summary>
    void ApplySyncUsers(JsonNode dto)
    {
        // SyncType is accepted as a number or a name, 1 or AddOrUpdate and 2 or Delete; items of
        // other types or without the inner object are skipped.
        foreach (var (list, inner, set, key, id) in new[] { ("Users", "User", "users", "Login", "Id"), ("UserGroups", "UserGroup", "usergroups", "GroupName", "UserGroupId"), ("Locations", "Location", "locations", "OfficeLocation", "LocationId") })
            foreach (var item in Items(dto?[list]))
            {
                string type = S(item, "SyncType");
                if (item[inner] is not JsonObject value) continue;
                if (type == "1" || type == "AddOrUpdate") Put(set, key, value, id);
                else if (type == "2" || type == "Delete") Delete(set, key, S(value, key));
            }
    }

    object SyncUsersSnapshot() => new { Result = 0, Users = All("users"), UserGroups = All("usergroups"), Locations = All("locations") };

    object ToUserModel(JsonObject u) => new { UserId = Id(u, "Id"), UserName = S(u, "Name") ?? S(u, "Login"), CustomUserId = S(u, "CustomUserId"), RankName = S(u, "Rank") };

    /// <summary>A stored picture (base64, or a data URI that carries its own type) as the Image the client reads; 404 without one.</summary>
    static object ImageOf(JsonObject owner, string pictureProp, string mimeTypeProp)
    {
        string picture = S(owner, pictureProp);
        if (string.IsNullOrEmpty(picture)) return Results.NotFound(new { Message = $"No {pictureProp} found" });
        var dataUri = Regex.Match(picture, "^data:([^;,]*);base64,(.*)$");
        return dataUri.Success ? new { Picture = dataUri.Groups[2].Value, MimeType = dataUri.Groups[1].Value }
            : new { Picture = picture, MimeType = S(owner, mimeTypeProp) };
    }

    List<string> Serials(bool assignedOnly) => All("cameras").Where(c => !assignedOnly || Id(c, "OwnerId") != 0).Select(c => S(c, "SerialNo")).ToList();

    // Upload links and background tasks

    string Sign(string name) => Convert.ToHexString(HMACSHA256.HashData(sasKey, Encoding.UTF8.GetBytes(name ?? "")));

    object Link(string fileName, string extension)
    {
        string name = string.IsNullOrEmpty(fileName) ? Guid.NewGuid().ToString("N") + extension : Guid.NewGuid().ToString("N") + "_" + fileName;
        return new { ContainerUri = BaseAddress + UploadPath, FileSas = "?sig=" + Sign(name), SasDuration = "01:00:00", StorageFileName = name };
    }

    object DownloadLink(string name) => name != null && uploads.ContainsKey(name)
        ? new JsonObject { ["ContainerUri"] = BaseAddress + UploadPath, ["FileSas"] = "?sig=" + Sign(name), ["SasDuration"] = "01:00:00" }
        : Results.NotFound(new { Message = $"File {name} was not uploaded" });

    object Commit(string name, string set, string idProp) => uploads.ContainsKey(name ?? "")
        ? new Dictionary<string, object> { ["Result"] = true, ["Message"] = "", [idProp] = Id(Add(set, idProp, new JsonObject { ["StorageFileName"] = name, ["FileName"] = name, ["CreationDate"] = DateTime.Now })[0], idProp) }
        : new Dictionary<string, object> { ["Result"] = false, ["Message"] = $"File {name} was not uploaded" };

    object CommitVideo(JsonNode video) => uploads.ContainsKey(S(video, "StorageFileName") ?? "")
        ? new { Result = true, Message = "", VideoId = Id(Add("videos", "VideoId", video)[0], "VideoId") }
        : new { Result = false, Message = $"File {S(video, "StorageFileName")} was not uploaded", VideoId = Id(video as JsonObject, "VideoId") };

    /// <summary>Runs work over an uploaded file in the background; its status is kept in "tasks".</summary>
    object StartTask(string fileName, Func<byte[], string> work)
    {
        var task = Add("tasks", "TaskId", new JsonObject { ["CreateDate"] = DateTime.Now, ["TaskStatus"] = 1, ["PercentCompleted"] = 0.0 })[0];
        void Update(int status, double percent, string message)
        {
            lock (sync)
            {
                task["TaskStatus"] = status; task["PercentCompleted"] = percent; task["Message"] = message; task["UpdateDate"] = DateTime.Now;
            }
        }
        _ = Task.Run(async () =>
        {
            // The task only simulates progress: after 300 ms it moves to status 2 at 50 percent,
            // then to 3 with the work's message, or to 4 with the exception text, both at 100.
            await Task.Delay(300);
            Update(2, 50, "Running");
            try
            {
                if (fileName == null || !uploads.TryGetValue(fileName, out var data)) throw new FileNotFoundException($"File {fileName} was not uploaded");
                string message;
                lock (sync) message = work(data);
                Update(3, 100, message);
            }
            catch (Exception e)
            {
                Update(4, 100, e.Message);
            }
        });
        return task.DeepClone();
    }

    // The generic in-memory store: sets of JSON objects as the client sent them.

    List<JsonObject> All(string set) => sets.TryGetValue(set, out var l) ? l : sets[set] = new List<JsonObject>();

    object Last(string set) => All(set).LastOrDefault();

    static IEnumerable<JsonObject> Items(JsonNode body) => body is JsonArray a ? a.OfType<JsonObject>() : body is JsonObject o ? new[] { o } : Enumerable.Empty<JsonObject>();

    List<JsonObject> Add(string set, string idProp, JsonNode body)
    {
        var added = Items(body).Select(i => (JsonObject)i.DeepClone()).ToList();
        foreach (var item in added)
        {
            // One counter serves every set, so ids are unique across sets: a case posted first
            // without CaseId gets 1, and a video committed next without VideoId gets 2.
            if (idProp != null && Id(item, idProp) == 0) item[idProp] = ++lastId;
            All(set).Add(item);
        }
        return added;
    }

    /// <summary>Adds the item, or merges its properties into the stored one with the same key.</summary>
    object Put(string set, string key, JsonNode body, string idProp = null)
    {
        var old = All(set).FirstOrDefault(i => S(i, key) == S(body, key));
        if (old == null) Add(set, idProp, body);
        else foreach (var p in body.AsObject()) if (p.Key != idProp || Id(body.AsObject(), idProp) != 0) old[p.Key] = p.Value?.DeepClone();
        return Ok(null);
    }

    object Get(string set, string key, string value) =>
        All(set).FirstOrDefault(i => S(i, key) == value)?.DeepClone() ?? (object)Results.NotFound(new { Message = $"{key} {value} not found" });

    object Edit(string set, string key, JsonNode body)
    {
        var item = All(set).FirstOrDefault(i => S(i, key) == S(body, key));
        if (item == null) return new { Result = false, Message = $"{key} {S(body, key)} not found" };
        foreach (var p in body.AsObject()) item[p.Key] = p.Value?.DeepClone();
        return Ok(null);
    }

    object Delete(string set, string key, string value) =>
        All(set).RemoveAll(i => S(i, key) == value) > 0 ? Ok(null) : new { Result = false, Message = $"{key} {value} not found" };

    object Exists(string set, string key, string value) => new { Result = All(set).Any(i => S(i, key) == value), Message = "" };

    static object Ok(object _) => new { Result = true, Message = "" };

    static string Q(HttpContext c, string name) => c.Request.Query.TryGetValue(name, out var v) ? v.ToString() : null;

    /// <summary>A property (any case) as text; null when missing.</summary>
    static string S(JsonNode node, string name)
    {
        if (node is not JsonObject o) return null;
        var p = o.FirstOrDefault(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
        return p is JsonValue v && v.TryGetValue<string>(out var s) ? s : p?.ToJsonString();
    }

    static int Id(JsonObject o, string name) => int.TryParse(S(o, name), out var id) ? id : 0;

    /// <summary>cert.pem/key.pem in dir: loaded when present, otherwise made (self-signed, for IP 127.0.0.1).</summary>
    public static X509Certificate2 LoadOrCreateCertificate(string dir)
    {
        string certPath = Path.Combine(dir, "cert.pem"), keyPath = Path.Combine(dir, "key.pem");
        if (!File.Exists(certPath) || !File.Exists(keyPath))
        {
            Directory.CreateDirectory(dir);
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            san.AddIpAddress(IPAddress.Loopback);
            san.AddDnsName("127.0.0.1"); // Mono checks the host name against DNS names only
            san.AddDnsName("localhost");
            request.CertificateExtensions.Add(san.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            using var made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
            File.WriteAllText(certPath, made.ExportCertificatePem());
            File.WriteAllText(keyPath, rsa.ExportPkcs8PrivateKeyPem());
        }
        using var pem = X509Certificate2.CreateFromPemFile(certPath, keyPath);
        return X509CertificateLoader.LoadPkcs12(pem.Export(X509ContentType.Pkcs12), null);
    }
}

