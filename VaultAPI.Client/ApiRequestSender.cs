/*
 * Wraps each server operation in one typed method on a single class. Each method builds a new
 * request object from the server path it was given, the call's own arguments and an optional
 * HttpClient. It calls Send() once on that object and casts the untyped result to the method's
 * declared return type, or returns it as a plain object. The only shared state is the server path,
 * which is fixed at construction, so calls do not depend on each other through this class and it
 * enforces no order between them. Errors from Send() and from the casts reach the caller
 * unchanged, because nothing here catches them.
 */
using BusinessModel.Storage;
using BusinessModel.User;
using Entities;
using System.Collections.Generic;
using System.Net.Http;
using Category = Entities.Category;
using VaultAPI.Client.Models;
using VaultAPI.Client.Requests;
using VaultAPI.Client.Requests.AdSync;
using VaultAPI.Client.Requests.Cases;
using VaultAPI.Client.Requests.Categories;
using VaultAPI.Client.Requests.Cameras;
using VaultAPI.Client.Requests.CadRms;
using VaultAPI.Client.Requests.CadRms.V2;
using VaultAPI.Client.Requests.Importer;
using VaultAPI.Client.Requests.MasterLog;
using VaultAPI.Client.Requests.MultiDock;
using VaultAPI.Client.Requests.Settings;
using VaultAPI.Client.Requests.SharedFiles;
using VaultAPI.Client.Requests.SharedVideos;
using VaultAPI.Client.Requests.SystemStorage;
using VaultAPI.Client.Requests.Users;
using VaultAPI.Client.Requests.Videos;
using VaultAPI.Dto;
using VaultAPI.Dto.BackgroundTasks;
using VaultAPI.Dto.Categories;
using VaultAPI.Dto.Cases;
using VaultAPI.Dto.Cameras;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.MultiDock;
using VaultAPI.Dto.Settings;
using VaultAPI.Dto.SharedLinks;
using VaultAPI.Dto.SystemStorage;
using VaultAPI.Dto.Users;
using VaultAPI.Dto.Videos;
using Image = Entities.Image;

namespace VaultAPI.Client
{
    /// <summary>
    /// Instances hold nothing but the server path. One instance can serve any number of calls, and
    /// each call allocates its own request object.
    /// </summary>
    public class ApiRequestSender
    {
        /// <summary>
        /// This base address is passed to every request constructor. It is readonly, so talking to
        /// another server takes another instance. It is not checked here, so a null or malformed
        /// path reaches the request classes as it is.
        /// </summary>
        private readonly string serverPath;

        /// <summary>
        /// The constructor only stores the path. It does not contact the server or validate
        /// anything, so a bad path first shows up on the first Send() call.
        /// </summary>
        public ApiRequestSender(string serverPath)
        {
            this.serverPath = serverPath;
        }

        /// <summary>
        /// The client here has no default and is passed before serverPath, unlike most methods
        /// below. If Send() returns another runtime type, the cast throws InvalidCastException,
        /// while a null result passes through as null.
        /// </summary>
        public AuthorizationResponseModel SendTokenRequest(string login, string password, HttpClient client)
        {
            TokenRequest request = new TokenRequest(client, serverPath, login, password);
            return (AuthorizationResponseModel)request.Send();
        }

        /// <summary>
        /// The result of Send() is returned without a cast, so the caller must work out its type.
        /// No InvalidCastException can come from this method itself.
        /// </summary>
        public object SendTokenVrtRequest(string login, string password, HttpClient client)
        {
            VrtTokenRequest request = new VrtTokenRequest(client, serverPath, login, password);
            return request.Send();
        }

        /// <summary>
        /// Both client and mfaToken default to null and are forwarded as they are; this class never
        /// creates a client itself. The result is returned as an uncast object.
        /// </summary>
        public object SendTokenMobileRequest(string login, string password, HttpClient client = null, string mfaToken = null)
        {
            TokenMobileRequest request = new TokenMobileRequest(client, serverPath, login, password, mfaToken);
            return request.Send();
        }

        public object SendTokenMobile2FactorRequest(string otp, string token, string provider, HttpClient client = null)
        {
            // Unlike the token requests above, the client here comes last and serverPath first.
            // The namespace prefix selects the type from Requests.Users.
            Requests.Users.TokenMobile2FactorRequest request = new Requests.Users.TokenMobile2FactorRequest(serverPath, otp, token, provider, client);
            return request.Send();
        }
        
        public object SendSecurityCodeRequest(string token, string provider, HttpClient client = null)
        {
            // This method has the same name as the request type. Inside the class, the bare name
            // SendSecurityCodeRequest would bind to this method, so the Requests.Users prefix is
            // needed to name the type.
            Requests.Users.SendSecurityCodeRequest request = new Requests.Users.SendSecurityCodeRequest(serverPath, token, provider, client);
            return request.Send();
        }

        public GetSyncUsersDto SendGetSyncUsersRequest(HttpClient client = null)
        {
            GetSyncUsersRequest request = new GetSyncUsersRequest(serverPath, client);
            return (GetSyncUsersDto)request.Send();
        }

        public GetSyncUsersDto SendGetImporterUsersRequest(HttpClient client = null)
        {
            GetImporterUsersRequest request = new GetImporterUsersRequest(serverPath, client);
            return (GetSyncUsersDto)request.Send();
        }

        /// <summary>
        /// The import posts the dto but casts the reply to the same GetSyncUsersDto that the two
        /// read methods above return. Sync, by contrast, casts to SyncResult.
        /// </summary>
        public GetSyncUsersDto SendImportUsersRequest(SyncUsersDto dto, HttpClient client = null)
        {
            ImportUsersRequest request = new ImportUsersRequest(serverPath, dto, client);
            return (GetSyncUsersDto)request.Send();
        }

        public SyncResult SendSyncUsersRequest(SyncUsersDto dto, HttpClient client = null)
        {
            SyncUsersRequest request = new SyncUsersRequest(serverPath, dto, client);
            return (SyncResult)request.Send();
        }

        public SyncResult SendSyncCadRmsRequest(SyncCadRmsDto dto, HttpClient client = null)
        {
            SyncCadRmsRequest request = new SyncCadRmsRequest(serverPath, dto, client);
            return (SyncResult)request.Send();
        }

        /// <summary>
        /// The cast succeeds for any runtime collection of strings that implements
        /// ICollection&lt;string&gt;, for example a List&lt;string&gt;.
        /// </summary>
        public ICollection<string> SendGetCadRmsCategoriesRequest(HttpClient client = null)
        {
            GetCadRmsCategoriesRequest request = new GetCadRmsCategoriesRequest(serverPath, client);
            return (ICollection<string>)request.Send();
        }

        public ICollection<string> SendGetCadRmsSupportedVersionsRequest(HttpClient client = null)
        {
            GetCadRmsSupportedVersionsRequest request = new GetCadRmsSupportedVersionsRequest(serverPath, client);
            return (ICollection<string>)request.Send();
        }

        public SyncResult SendCheckForActiveRequest(HttpClient client = null)
        {
            CheckForActiveCadRmsRequest request = new CheckForActiveCadRmsRequest(serverPath, client);
            return (SyncResult)request.Send();
        }

        public SyncResult SendCheckForActiveAdSyncRequest(HttpClient client = null)
        {
            CheckForActiveAdSyncRequest request = new CheckForActiveAdSyncRequest(serverPath, client);
            return (SyncResult)request.Send();
        }

        /// <summary>
        /// These three methods are linked only by their parameter types. The upload link comes
        /// first, then a file name is passed to the sync call, and then an int task id is passed to
        /// the status call. This class does not check that the name or id came from an earlier
        /// call.
        /// </summary>
        public UploadLinkModel SendGenerateCadRmsFileRequest(HttpClient client = null)
        {
            GenerateCadRmsFileRequest request = new GenerateCadRmsFileRequest(serverPath, client);
            return (UploadLinkModel)request.Send();
        }

        public BackgroundTaskDto SendSyncCadRmsFileRequest(string fileName, HttpClient client = null)
        {
            SyncCadRmsFileRequest request = new SyncCadRmsFileRequest(serverPath, fileName, client);
            return (BackgroundTaskDto)request.Send();
        }

        /// <summary>
        /// The status is fetched again by task id on each call, so polling means calling this
        /// method repeatedly. Each call sends a fresh request.
        /// </summary>
        public BackgroundTaskDto SendGetCadRmsSynStatusRequest(int taskId, HttpClient client = null)
        {
            GetCadRmsSyncStatusRequest request = new GetCadRmsSyncStatusRequest(serverPath, taskId, client);
            return (BackgroundTaskDto)request.Send();
        }

        /// <summary>
        /// The AdSync trio has the same shape as the CadRms file trio above: an upload link, a run
        /// by file name, and status by task id.
        /// </summary>
        public UploadLinkModel AdSyncGenerateUploadLink(HttpClient client = null)
        {
            AdSyncGenerateUploadLinkRequest request = new AdSyncGenerateUploadLinkRequest(serverPath, client);
            return (UploadLinkModel)request.Send();
        }

        public BackgroundTaskDto AdSyncRun(string fileName, HttpClient client = null)
        {
            AdSyncRunRequest request = new AdSyncRunRequest(serverPath, fileName, client);
            return (BackgroundTaskDto)request.Send();
        }

        public BackgroundTaskDto AdSyncGetStatus(int taskId, HttpClient client = null)
        {
            AdSyncGetStatusRequest request = new AdSyncGetStatusRequest(serverPath, taskId, client);
            return (BackgroundTaskDto)request.Send();
        }

        public IEnumerable<Category> SendGetCategoriesRequest(HttpClient client = null)
        {
            // The prefix selects GetCategoriesRequest from Requests.Cases rather than from
            // Requests.Categories, which is also imported.
            Requests.Cases.GetCategoriesRequest request = new Requests.Cases.GetCategoriesRequest(serverPath, client);
            return (IEnumerable<Category>)request.Send();
        }

        /// <summary>
        /// The list is handed to the request as the same reference. An empty list is forwarded
        /// without any check.
        /// </summary>
        public SuccessCategoryResult SendCreateCategoriesRequest(List<Category> categoriesToCreate, HttpClient client = null)
        {
            CreateCategoriesRequest request = new CreateCategoriesRequest(serverPath, categoriesToCreate, client);
            return (SuccessCategoryResult)request.Send();
        }

        public IEnumerable<CasesDto> SendGetCasesRequest(CaseFilter filter = null, HttpClient client = null)
        {
            // A null filter is the default and is passed through; what an absent filter selects is
            // up to the request class.
            GetCasesRequest request = new GetCasesRequest(serverPath, filter, client);
            return (IEnumerable<CasesDto>)request.Send();
        }

        public IEnumerable<LightweightCasesDto> SendGetCasesLightweightRequest(CaseFilter filter = null, HttpClient client = null)
        {
            GetCasesLightweightRequest request = new GetCasesLightweightRequest(serverPath, filter, client);
            return (IEnumerable<LightweightCasesDto>)request.Send();
        }

        public SuccessCaseResult SendCreateCaseRequest(Case newCase, HttpClient client = null)
        {
            CreateCaseRequest request = new CreateCaseRequest(serverPath, newCase, client);
            return (SuccessCaseResult)request.Send();
        }

        /// <summary>
        /// The edit takes an EditCaseDto, while the create above takes a Case entity. Both end in a
        /// cast, to ResultDto here and to SuccessCaseResult there.
        /// </summary>
        public ResultDto SendEditCaseRequest(EditCaseDto newCase, HttpClient client = null)
        {
            EditCaseRequest request = new EditCaseRequest(serverPath, newCase, client);
            return (ResultDto)request.Send();
        }

        public ResultDto SendDeleteCaseRequest(int caseId, HttpClient client = null)
        {
            DeleteCaseRequest request = new DeleteCaseRequest(serverPath, caseId, client);
            return (ResultDto)request.Send();
        }

        /// <summary>
        /// This returns an upload link for a case file. The matching commit below takes a file
        /// name, and this class does nothing to tie the two together.
        /// </summary>
        public UploadLinkModel SendGenerateCaseFileRequest(GenerateCaseFileDto dto, HttpClient client = null)
        {
            GenerateCaseFileRequest request = new GenerateCaseFileRequest(serverPath, dto, client);
            return (UploadLinkModel)request.Send();
        }

        public SuccessCaseFileResult SendCommitCaseFileRequest(string fileName, HttpClient client = null)
        {
            CommitCaseFileRequest request = new CommitCaseFileRequest(serverPath, fileName, client);
            return (SuccessCaseFileResult)request.Send();
        }

        public DownloadLinkModel SendDownloadCaseFileRequest(string fileName, HttpClient client = null)
        {
            DownloadCaseFileRequest request = new DownloadCaseFileRequest(serverPath, fileName, client);
            return (DownloadLinkModel)request.Send();
        }

        public List<CaseFileDto> SendGetCaseFilesRequest(CaseFileFilter filter, HttpClient client = null)
        {
            GetCaseFilesRequest request = new GetCaseFilesRequest(serverPath, filter, client);
            // This cast needs the runtime object to be a List<CaseFileDto> or a subclass of it.
            // Any other collection of CaseFileDto throws InvalidCastException, unlike the
            // IEnumerable casts elsewhere.
            return (List<CaseFileDto>)request.Send();
        }

        public ResultDto SendCaseFileExistsRequest(string fileName, HttpClient client = null)
        {
            CaseFileExistsRequest request = new CaseFileExistsRequest(serverPath, fileName, client);
            return (ResultDto)request.Send();
        }

        public ResultDto SendDeleteCaseFileRequest(int caseFileId, HttpClient client = null)
        {
            DeleteCaseFileRequest request = new DeleteCaseFileRequest(serverPath, caseFileId, client);
            return (ResultDto)request.Send();
        }

        public IEnumerable<CaseStatusDto> SendGetCaseStatusRequest(HttpClient client = null)
        {
            GetCaseStatusRequest request = new GetCaseStatusRequest(serverPath, client);
            return (IEnumerable<CaseStatusDto>)request.Send();
        }

        public ResultDto SendPostCameraRequest(Camera camera, HttpClient client = null)
        {
            CreateCameraRequest request = new CreateCameraRequest(serverPath, camera, client);
            return (ResultDto)request.Send();
        }

        public ResultDto SendCheckoutCameraRequest(CheckoutCameraDto camera, HttpClient client = null)
        {
            CheckoutCameraRequest request = new CheckoutCameraRequest(serverPath, camera, client);
            return (ResultDto)request.Send();
        }

        /// <summary>
        /// A single camera is looked up by its serial number string and cast to Camera. A null
        /// reply is returned as null.
        /// </summary>
        public Camera SendGetCamerasRequest(string serialNo, HttpClient client = null)
        {
            GetCameraRequest request = new GetCameraRequest(serverPath, serialNo, client);
            return (Camera)request.Send();
        }

        public LicensesResult SendGetLicensesResult(HttpClient client = null)
        {
            GetLicensesRequest request = new GetLicensesRequest(serverPath, client);
            return (LicensesResult)request.Send();
        }

        public CamerasSerialNumbersResult SendGetAssignedCamerasRequest(HttpClient client = null)
        {
            GetAssignedCamerasRequest request = new GetAssignedCamerasRequest(serverPath, client);
            return (CamerasSerialNumbersResult)request.Send();
        }

        public ResultDto SendUpdatePublicKeyRequest(UpdatePublicKeyDto dto, HttpClient client = null)
        {
            UpdatePublicKeyRequest request = new UpdatePublicKeyRequest(serverPath, dto, client);
            return (ResultDto)request.Send();
        }

        /// <summary>
        /// Unlike the other camera methods, the client is required here. The filter has no default
        /// either, and the reply is cast to the paged result type.
        /// </summary>
        public CamerasSerialNumbersPagedResult SendSerialNumbersRequest(CameraSerialNumberFilter filter, HttpClient client)
        {
            SerialNumbersRequest request = new SerialNumbersRequest(serverPath, filter, client);
            return (CamerasSerialNumbersPagedResult)request.Send();
        }

        public IEnumerable<Masterlog> SendGetMasterLogRequest(MasterLogFilter filter = null, HttpClient client = null)
        {
            GetMasterLogRequest request = new GetMasterLogRequest(serverPath, filter, client);
            return (IEnumerable<Masterlog>)request.Send();
        }

        public ResultDto SendAddMasterLogRequest(Masterlog masterlogRecord, HttpClient client = null)
        {
            AddMasterLogRequest request = new AddMasterLogRequest(serverPath, masterlogRecord, client);
            return (ResultDto)request.Send();
        }

        /// <summary>
        /// The whole list goes into one request, while the method above sends a single record per
        /// request.
        /// </summary>
        public ResultDto SendAddBulkMasterLogRequest(List<Masterlog> masterlogRecordsList, HttpClient client = null)
        {
            AddBulkMasterLogRequest request = new AddBulkMasterLogRequest(serverPath, masterlogRecordsList, client);
            return (ResultDto)request.Send();
        }

        public MultiDockResultDto SendMultiDockUpdateStatusRequest(MultiDockDto multiDockDto, HttpClient client = null)
        {
            UpdateStatusRequest request = new UpdateStatusRequest(serverPath, multiDockDto, client);
            return (MultiDockResultDto)request.Send();
        }

        public bool SendValidateIPRequest(HttpClient client = null)
        {
            ValidateIPRequest request = new ValidateIPRequest(serverPath, client);
            // This is an unboxing cast. A null result throws NullReferenceException, and a boxed
            // value of another type, even an int, throws InvalidCastException.
            return (bool)request.Send();
        }

        public IEnumerable<Setting> SendGetSettingsRequest(HttpClient client = null)
        {
            GetSettingsRequest request = new GetSettingsRequest(serverPath, client);
            return (IEnumerable<Setting>)request.Send();
        }

        /// <summary>
        /// The settings sequence is forwarded without being enumerated here, so a lazily built
        /// sequence is evaluated only if the request class enumerates it.
        /// </summary>
        public ResultDto SendPostSettingsRequest(IEnumerable<Setting> settings, HttpClient client = null)
        {
            PostSettingsRequest request = new PostSettingsRequest(serverPath, settings, client);
            return (ResultDto)request.Send();
        }

        /// <summary>
        /// The guid arrives as a string and is not parsed or checked before it is forwarded.
        /// </summary>
        public ResultDto SendValidateGuidRequest(string guid, HttpClient client = null)
        {
            ValidateGuidRequest request = new ValidateGuidRequest(serverPath, guid, client);
            return (ResultDto)request.Send();
        }

        public LogoDto SendGetLogoRequest(HttpClient client = null)
        {
            GetLogoRequest request = new GetLogoRequest(serverPath, client);
            return (LogoDto)request.Send();
        }

        /// <summary>
        /// The logo uses the same LogoDto type in both directions: it is read by the method above
        /// and sent by this one.
        /// </summary>
        public ResultDto SendAddLogoRequest(LogoDto logo, HttpClient client = null)
        {
            AddLogoRequest request = new AddLogoRequest(serverPath, logo, client);
            return (ResultDto)request.Send();
        }

        public IEnumerable<TagDto> SendGetTagsRequest(TagFilter filter = null, HttpClient client = null)
        {
            GetTagsRequest request = new GetTagsRequest(serverPath, filter, client);
            return (IEnumerable<TagDto>)request.Send();
        }

        public SystemStorageDto SendGetStorageRequest(HttpClient client = null)
        {
            GetStorageRequest request = new GetStorageRequest(serverPath, client);
            return (SystemStorageDto)request.Send();
        }

        public IEnumerable<VideoDto> SendGetVideosRequest(FileFilter filter = null, HttpClient client = null)
        {
            GetVideosRequest request = new GetVideosRequest(serverPath, filter, client);
            return (IEnumerable<VideoDto>)request.Send();
        }

        public VideoDto SendGetVideoRequest(int videoId, HttpClient client = null)
        {
            GetVideoRequest request = new GetVideoRequest(serverPath, videoId, client);
            return (VideoDto)request.Send();
        }

        public IEnumerable<LightweightVideoDto> SendGetVideosLightweightRequest(FileFilter filter = null, HttpClient client = null)
        {
            GetVideosLightweightRequest request = new GetVideosLightweightRequest(serverPath, filter, client);
            return (IEnumerable<LightweightVideoDto>)request.Send();
        }

        /// <summary>
        /// This takes a QueryVideoFilter instead of a FileFilter but casts to the same lightweight
        /// element type as the method above.
        /// </summary>
        public IEnumerable<LightweightVideoDto> SendQueryVideosRequest(QueryVideoFilter filter = null, HttpClient client = null)
        {
            QueryVideosRequest request = new QueryVideosRequest(serverPath, filter, client);
            return (IEnumerable<LightweightVideoDto>)request.Send();
        }

        public IEnumerable<FileNameDto> SendGetFileNamesRequest(FileNameFilter filter = null, HttpClient client = null)
        {
            GetFileNamesRequest request = new GetFileNamesRequest(serverPath, filter, client);
            return (IEnumerable<FileNameDto>)request.Send();
        }

        public IEnumerable<LocationsDto> SendGetVideoLocationsRequest(LocationFilter filter = null, HttpClient client = null)
        {
            GetVideoLocationsRequest request = new GetVideoLocationsRequest(serverPath, filter, client);
            return (IEnumerable<LocationsDto>)request.Send();
        }

        /// <summary>
        /// The string cast accepts null. A non-string result throws InvalidCastException.
        /// </summary>
        public string SendGetVideoUrlRequest(string fileName, HttpClient client = null)
        {
            GetVideoUrlRequest request = new GetVideoUrlRequest(serverPath, fileName, client);
            return (string)request.Send();
        }

        public string SendUpdateSasRequest(string fileName, HttpClient client = null)
        {
            UpdateSasRequest request = new UpdateSasRequest(serverPath, fileName, client);
            return (string)request.Send();
        }

        /// <summary>
        /// This unboxes to long, so a null result throws NullReferenceException. A boxed int also
        /// fails, because unboxing requires the exact type.
        /// </summary>
        public long SendGetFileSizeRequest(string fileName, HttpClient client = null)
        {
            GetFileSizeRequest request = new GetFileSizeRequest(serverPath, fileName, client);
            return (long)request.Send();
        }

        /// <summary>
        /// This takes the same kind of file name that the upload-link method further down receives.
        /// Nothing here checks that an upload for that name was started.
        /// </summary>
        public ResultDto SendRollbackUploadRequest(string fileName, HttpClient client = null)
        {
            RollbackUploadRequest request = new RollbackUploadRequest(serverPath, fileName, client);
            return (ResultDto)request.Send();
        }

        public ResultDto SendVideoExistsRequest(string fileName, HttpClient client = null)
        {
            VideoExistsRequest request = new VideoExistsRequest(serverPath, fileName, client);
            return (ResultDto)request.Send();
        }

        public ResultDto SendEditVideoRequest(EditVideoDto video, HttpClient client = null)
        {
            EditVideoRequest request = new EditVideoRequest(serverPath, video, client);
            return (ResultDto)request.Send();
        }

        public ResultDto SendDeleteVideoRequest(int videoId, HttpClient client = null)
        {
            DeleteVideoRequest request = new DeleteVideoRequest(serverPath, videoId, client);
            return (ResultDto)request.Send();
        }

        public DownloadLinkModel SendDownloadVideoRequest(string fileName, HttpClient client = null)
        {
            DownloadVideoRequest request = new DownloadVideoRequest(serverPath, fileName, client);
            return (DownloadLinkModel)request.Send();
        }

        /// <summary>
        /// Both commit methods take the same VideoModel and cast to SuccessVideoResult; they differ
        /// only in the request class they build.
        /// </summary>
        public SuccessVideoResult SendCommitVideoRequest(BusinessModel.Video.VideoModel video, HttpClient client = null)
        {
            CommitVideoRequest request = new CommitVideoRequest(serverPath, video, client);
            return (SuccessVideoResult)request.Send();
        }

        public SuccessVideoResult SendCommitVideoFromMigrationToolRequest(BusinessModel.Video.VideoModel video, HttpClient client = null)
        {
            CommitVideoFromMigrationTool request = new CommitVideoFromMigrationTool(serverPath, video, client);
            return (SuccessVideoResult)request.Send();
        }

        /// <summary>
        /// This is the only method that escapes its file name before building the request. For
        /// example, "my clip#1.mp4" becomes "my%20clip%231.mp4", while dateOfRecord is passed
        /// unescaped.
        /// </summary>
        public UploadLinkModel SendGenerateVideoRequest(string fileName, string dateOfRecord, HttpClient client = null)
        {
            GenerateVideoRequest request;
            // Uri.EscapeDataString throws ArgumentNullException for a null fileName, so a null
            // name fails here before any request object exists.
            request = new GenerateVideoRequest(serverPath, System.Uri.EscapeDataString(fileName), dateOfRecord, client);

            return (UploadLinkModel)request.Send();
        }

        /// <summary>
        /// Image here is the aliased Entities.Image. The avatar method below uses the same type.
        /// </summary>
        public Image SendGetThumbnailRequest(ThumbnailFilter filter, HttpClient client = null)
        {
            GetThumbnailRequest request = new GetThumbnailRequest(serverPath, filter, client);
            return (Image)request.Send();
        }

        public IEnumerable<FilesDto> SendGetFilesRequest(FileFilter filter = null, HttpClient client = null)
        {
            GetFilesRequest request = new GetFilesRequest(serverPath, filter, client);
            return (IEnumerable<FilesDto>)request.Send();
        }

        /// <summary>
        /// Unlike the method above, this casts to a single paged container instead of a sequence. A
        /// sequence reply would therefore throw InvalidCastException.
        /// </summary>
        public PagedFilesDto SendGetFilesPagedRequest(FileFilter filter = null, HttpClient client = null)
        {
            GetFilesPagedRequest request = new GetFilesPagedRequest(serverPath, filter, client);
            return (PagedFilesDto)request.Send();
        }

        /// <summary>
        /// The permissions come back as a Role for the given user id. No check is made that the id
        /// is positive.
        /// </summary>
        public Role SendGetUserPermissionsRequest(int userId, HttpClient client = null)
        {
            GetUserPermissionsRequest request = new GetUserPermissionsRequest(serverPath, userId, client);
            return (Role)request.Send();
        }

        /// <summary>
        /// No id is passed; which user is "logged" is up to the request and the client it is given.
        /// </summary>
        public UserModel SendGetLoggedUserInfoRequest(HttpClient client = null)
        {
            GetLoggedUserInfoRequest request = new GetLoggedUserInfoRequest(serverPath, client);
            return (UserModel)request.Send();
        }

        public IEnumerable<UserModel> SendGetUsersRequest(OfficerFilter filter = null, HttpClient client = null)
        {
            GetUsersRequest request = new GetUsersRequest(serverPath, filter, client);
            return (IEnumerable<UserModel>)request.Send();
        }

        public IEnumerable<LightweightUserDto> SendGetUsersLightweightRequest(OfficerFilter filter = null, HttpClient client = null)
        {
            GetUsersLightweightRequest request = new GetUsersLightweightRequest(serverPath, filter, client);
            return (IEnumerable<LightweightUserDto>)request.Send();
        }

        public Image SendGetAvatarRequest(AvatarFilter filter, HttpClient client = null)
        {
            GetAvatarRequest request = new GetAvatarRequest(serverPath, filter, client);
            return (Image)request.Send();
        }

        /// <summary>
        /// This returns the uncast result, like the token methods at the top, so the caller must
        /// inspect its type.
        /// </summary>
        public object SendAnswerSecurityQuestionRequest(SecurityQuestionRequestModel question, HttpClient client = null)
        {
            AnswerSecurityQuestionRequest request = new AnswerSecurityQuestionRequest(serverPath, question, client);
            return request.Send();
        }

        public IEnumerable<LightweightUserOrGroupDto> SendGetUsersAndGroupsLightweightRequest(OfficerFilter filter = null, HttpClient client = null)
        {
            GetUsersAndGroupsLightweightRequest request = new GetUsersAndGroupsLightweightRequest(serverPath, filter, client);
            return (IEnumerable<LightweightUserOrGroupDto>)request.Send();
        }

        /// <summary>
        /// The array is sent in one request, and the reply must be an array of result dtos for the
        /// cast to succeed. The client has no default, as in all four shared-video methods.
        /// </summary>
        public CreateSharedVideoResultDto[] SendShareVideosRequest(CreateSharedVideoDto[] videos, HttpClient client)
        {
            ShareVideosRequest request = new ShareVideosRequest(serverPath, videos, client);
            return (CreateSharedVideoResultDto[])request.Send();
        }

        /// <summary>
        /// Shared videos are addressed by a token string rather than an int id. This method, the
        /// thumbnail fetch and the delete all take that token.
        /// </summary>
        public SharedVideoInfoDto SendGetSharedVideoRequest(string sharedToken, HttpClient client)
        {
            GetSharedVideoRequest request = new GetSharedVideoRequest(serverPath, sharedToken, client);
            return (SharedVideoInfoDto)request.Send();
        }

        public SharedVideoThumbnailDto SendGetSharedVideoThumbnailRequest(string sharedToken, HttpClient client)
        {
            GetSharedVideoThumbnailRequest request = new GetSharedVideoThumbnailRequest(serverPath, sharedToken, client);
            return (SharedVideoThumbnailDto)request.Send();
        }

        public ResultDto SendDeleteSharedVideoRequest(string sharedToken, HttpClient client)
        {
            DeleteSharedVideoRequest request = new DeleteSharedVideoRequest(serverPath, sharedToken, client);
            return (ResultDto)request.Send();
        }

        /// <summary>
        /// One CreateSharedFileDto produces a List of SharedFileDto. The cast requires that exact
        /// List type.
        /// </summary>
        public List<SharedFileDto> SendShareFileRequest(CreateSharedFileDto dto, HttpClient client = null)
        {
            ShareFileRequest request = new ShareFileRequest(serverPath, dto, client);
            return (List<SharedFileDto>)request.Send();
        }

        public List<SharedFileDto> SendGetSharedFilesRequest(int fileId, HttpClient client = null)
        {
            // Only FileId is set, so every other property of the filter keeps the value the
            // SharedFilesFilter constructor gives it.
            var filter = new SharedFilesFilter();
            filter.FileId = fileId;
            GetSharedFilesRequest request = new GetSharedFilesRequest(serverPath, filter, client);
            return (List<SharedFileDto>)request.Send();
        }

        /// <summary>
        /// Deletion is by shared link id, not by file id. The link id is taken from the
        /// SharedFileDto entries returned above rather than from the fileId parameter.
        /// </summary>
        public ResultDto SendDeleteSharedFileRequest(int sharedLinkId, HttpClient client = null)
        {
            DeleteSharedFileRequest request = new DeleteSharedFileRequest(serverPath, sharedLinkId, client);
            return (ResultDto)request.Send();
        }
    }
}
