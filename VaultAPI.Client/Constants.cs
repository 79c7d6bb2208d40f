/*
 * Holds the API's relative routes plus a host template and a URL pattern, all as compile-time
 * constants, grouped by feature area. Routes with {0}, {1} or {2} are composite-format templates
 * whose placeholders take query values in order, while the others are complete paths. A few
 * entries are not routes: RegExpForUrl is a pattern, QueryParamSharedLinkId is a query-parameter
 * name and AdSyncHeader is a media-type string. Because const values are inlined into every
 * assembly that reads them, changing one only takes effect in assemblies rebuilt against the new
 * value.
 */
namespace VaultAPI.Client
{
    /// <summary>
    /// Class that stores all API endpoints and other constants
    /// </summary>
    public class Constants
    {
        public const string ProductionHostName = "https://{0}.cloudvault.example";
        public const string RegExpForUrl = @"https\:\/\/\S*\.\S*\.\S*";

        //Token
        public const string TokenUrl = "/v1/token";
        /// <summary>
        /// Token routes share the /v1/token prefix and differ only by a trailing segment, so the
        /// plain token route is a prefix of the VRT and mobile ones.
        /// </summary>
        public const string VrtTokenUrl = "/v1/token/vrt";
        public const string TokenMobileUrl = "/v1/token/mobile";
        public const string TokenMobile2FactorUrl = "/v1/token/mobile2factor";

        //Sync users
        public const string GetSyncUsersUrl = "/v1/adsync/getusers";
        public const string SyncUsersUrl = "/v1/adsync/syncusers";
        public const string CheckForActiveAdSyncUrl = "/v1/adsync/checkforactive";
        public const string AdSyncGenerateUploadLink = "/v1/adsync/generatelink";
        /// <summary>
        /// The run route takes a file name and the status route takes a task id. Neither template
        /// escapes anything, so the value is inserted into the query string exactly as formatted.
        /// </summary>
        public const string AdSyncRun = "/v1/adsync/runsync?fileName={0}";
        public const string AdSyncGetStatus = "/v1/adsync/getsyncstatus?taskId={0}";

        //Import users
        public const string GetImporterUsersUrl = "/v1/importer/getusers";
        public const string ImportUsersUrl = "/v1/importer/importusers";
        public const string CreateCategoriesUrl = "/v1/importer/createcategories";

        //Pin-based two-factor authentication
        public const string SendSecurityCodeUrl = "v1/token/sendsecuritycode";

        //CAD-RMS Sync
        public const string CadRmsSyncUrl = "/v1/cadrms/sync";
        public const string GetCadRmsCategoriesUrl = "/v1/cadrms/categories";
        public const string CheckForActiveUrl = "/v1/cadrms/checkforactive";
        public const string GenerateCadRmsFileUrl = "/v1/cadrms/generatefile";
        /// <summary>
        /// The file-name and task-id placeholders line up with the fileName and taskId parameters
        /// of VaultClient.SyncCadRmsFile and GetCadRmsSyncStatus.
        /// </summary>
        public const string SyncCadRmsFileUrl = "/v1/cadrms/syncfile?fileName={0}";
        public const string GetCadRmsSyncStatusUrl = "/v1/cadrms/getsyncstatus?taskId={0}";
        public const string GetCadRmsSupportedVersions = "v1/cadrms/getsupportedversions";

        //Cases 
        public const string GetCategoriesUrl = "/v1/cases/getcategories";
        public const string GetCasesUrl = "/v1/cases/getcases";
        /// <summary>
        /// The lightweight variant is the full-list route with "/lightweight" appended. The same
        /// naming is used for videos and users.
        /// </summary>
        public const string GetCasesLightweightUrl = "/v1/cases/getcases/lightweight";
        public const string CreateCaseUrl = "/v1/cases/create";
        public const string EditCaseUrl = "/v1/cases/edit";
        public const string DeleteCaseUrl = "/v1/cases/delete?caseId={0}";
        /// <summary>
        /// Three placeholders in order: {0} file name, {1} case id, {2} user id. Passing fewer
        /// arguments to String.Format throws FormatException.
        /// </summary>
        public const string GenerateCaseFileUrl = "/v1/cases/generatefile?fileName={0}&caseId={1}&userId={2}";
        public const string CommitCaseFileUrl = "/v1/cases/commit?fileName={0}";
        public const string DownloadCaseFileUrl = "/v1/cases/downloadfile?fileName={0}";
        public const string GetCaseFilesUrl = "/v1/cases/getfiles";
        public const string CaseFileExistsUrl = "/v1/cases/fileexists?fileName={0}";
        public const string DeleteCaseFileUrl = "/v1/cases/deletefile?caseFileId={0}";
        public const string GetCaseStatusUrl = "/v1/cases/getcasestatus";

        //Cameras
        public const string PostCameraUrl = "/v1/cameras/postcamera";
        public const string CheckoutCameraUrl = "/v1/cameras/checkout";
        /// <summary>
        /// The camera is looked up by serial number passed in the query string, not by a numeric
        /// id.
        /// </summary>
        public const string GetCameraUrl = "/v1/cameras/getcamera?serialNumber={0}";
        public const string GetLicensesUrl = "/v1/cameras/getlicenses";
        public const string GetAssignedCamerasUrl = "/v1/cameras/getassignedcameras";
        public const string UpdatePublicKeyUrl = "/v1/cameras/updatepublickey";
        public const string SerialNumbersUrl = "/v1/cameras/serialnumbers";

        //Master Log
        public const string GetMasterLogUrl = "/v1/masterlog/getrecords";
        public const string CreateLogUrl = "/v1/masterlog/create";
        public const string CreateBulkLogsUrl = "/v1/masterlog/createbulk";

        //MultiDock
        public const string MultiDockUpdateStatus = "/v1/multidock/updatestatus";

        //SystemStorage
        public const string GetStorage = "/v1/systemstorage/getstorage";

        //Settings
        public const string ValidateIPUrl = "/v1/settings/validateip";
        public const string GetSettingsUrl = "/v1/settings/getsettings";
        public const string PostSettingsUrl = "/v1/settings/postsettings";
        public const string GetLogoUrl = "/v1/settings/getlogo";
        public const string AddLogoUrl = "/v1/settings/addlogo";
        /// <summary>
        /// The GUID goes into the query string in whatever text form the caller formats it.
        /// </summary>
        public const string ValidateGuidUrl = "/v1/settings/validateguid?guid={0}";
        public const string GetTagsUrl = "/v1/settings/tags";

        //Videos
        public const string GetVideosUrl = "/v1/videos/getvideos";
        public const string GetVideoByIdUrl = "/v1/videos/getvideo?videoId={0}";
        public const string GetVideosLightweightUrl = "/v1/videos/getvideos/lightweight";
        public const string GetFilesUrl = "/v1/videos/files";
        public const string GetFilesPagedUrl = "/v1/videos/files/paged";
        public const string GetVideoLocationsUrl = "/v1/videos/locations";
        public const string GetFileNamesUrl = "/v1/videos/filenames";
        public const string GetVideoUrl = "/v1/videos/getvideourl?filename={0}";
        public const string UpdateSasUrl = "/v1/videos/updatesas?filename={0}";
        public const string GetFileSizeUrl = "/v1/videos/getfilesize?filename={0}";
        public const string RollbackUploadUrl = "/v1/videos/rollbackupload?filename={0}";
        public const string VideoExistsUrl = "/v1/videos/exists?filename={0}";
        public const string EditVideoUrl = "/v1/videos/edit";
        public const string DeleteVideoUrl = "/v1/videos/delete?videoId={0}";
        public const string DownloadVideoUrl = "/v1/videos/download?filename={0}";
        public const string CommitVideoUrl = "/v1/videos/commit";
        public const string CommitVideoFromMigrationToolUrl = "/v1/videos/commitfrommigrationtool";
        public const string QueryVideosUrl = "/v1/videos/queryVideos";
        /// <summary>
        /// Two placeholders: {0} is the file name and {1} the date of record. Both go into the
        /// query string unescaped by the template.
        /// </summary>
        public const string GenerateVideoUrl = "/v1/videos/generate?filename={0}&dateofrecord={1}";
        public const string GetThumbnailUrl = "/v1/videos/getthumbnail";

        //Users
        public const string GetUserPermissionsUrl = "/v1/users/getuserpermissions?userid={0}";
        public const string GetLoggedUserInfoUrl = "/v1/users/getLoggeduserinfo";
        public const string GetUsersUrl = "/v1/users/getusers";
        public const string GetUsersLightweightUrl = "/v1/users/getusers/lightweight";
        public const string GetUsersAndGroupsLightweightUrl = "/v1/users/getusersandgroups/lightweight";
        public const string GetAvatarUrl = "/v1/users/getavatar";

        //Two-factor authentication
        public const string SecuriryQuestionUrl = "/v1/token/securityquestion";

        //Shared videos
        public const string PostShareVideosUrl = "/v1/sharedvideos/create";
        /// <summary>
        /// The shared-video read, thumbnail and delete routes are keyed by a token placeholder
        /// instead of a numeric id.
        /// </summary>
        public const string GetSharedVideoUrl = "/v1/sharedvideos/getvideoinfo?token={0}";
        public const string GetSharedVideoThumbnailUrl= "/v1/sharedvideos/getvideothumbnail?token={0}";
        public const string DeleteSharedVideosUrl = "/v1/sharedvideos/delete?token={0}";
        
        //Shared files
        public const string PostShareFileUrl = "/v1/sharedfiles/create";
        public const string GetSharedFilesUrl = "/v1/sharedfiles/getlinks";
        public const string DeleteSharedFileUrl = "/v1/sharedfiles/delete";

        // Shared Files query params
        public const string QueryParamSharedLinkId = "SharedLinkId";

        // Ad Sync header
        public const string AdSyncHeader = "application/vnd.dallerex.adsync.v2";
    }
}
