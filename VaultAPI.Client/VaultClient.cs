/*
 * Wraps an ApiRequestSender with sign-in, bearer-token handling and per-call error policies. The
 * first Initialize builds the sender from a server path, checks the IP restriction and then signs
 * in, keeping the token and its expiry in fields shared by every call. The second Initialize
 * instead injects a sender and an HttpClient, and that client then replaces per-call clients and
 * all token handling. Each public call takes an HttpClientWrapper from CreateAuthorizedClient,
 * which re-signs in when the token has an hour or less left, and disposes the client afterwards
 * only if it was created for that call. Failure handling differs per call: most log and return an
 * error value or null, the video link and commit calls retry with quadratic waits and forced
 * re-sign-in, the status polls retry transport failures with ExponentialBackoff, and the AD sync
 * link and run calls let exceptions through.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using VaultAPI.Client.Models;
using VaultAPI.Dto;
using VaultAPI.Dto.BackgroundTasks;
using Entities;
using Dallerex.Logger.Helpers;
using BusinessModel.Video;
using BusinessModel.Storage;
using System.Configuration;
using System.Collections.Generic;
using VaultAPI.Dto.Categories;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client
{
    /// <summary>
    /// API client
    /// </summary>
    public class VaultClient : IApiClient
    {
        /// <summary>
        /// Credentials are kept so Authorize can sign in again whenever the token is refreshed.
        /// </summary>
        private string login;
        private string password;
        /// <summary>
        /// Written only by Authorize. While it is null or blank and no refresh is forced, clients
        /// are sent without an Authorization header.
        /// </summary>
        private string accessToken;
        private DateTime tokenExpireTime;
        /// <summary>
        /// Null until one of the Initialize overloads runs. Calls made earlier fail inside their
        /// try blocks and are reported like any other error.
        /// </summary>
        private ApiRequestSender requestSender;
        /// <summary>
        /// Fallback when the FailedAttemptsCount setting is missing or not an integer. The retry
        /// loops make count + 1 attempts, so 5 gives 6.
        /// </summary>
        private const int DefaultFailedAttemptsCount = 5;
        /// <summary>
        /// Base of the quadratic retry wait 4·(n+1)² seconds, which gives 4, 16, 36, 64 and 100
        /// seconds after failures 1 to 5.
        /// </summary>
        private const int DefaultInterval = 4;
        private const int MsMultiplier = 1000;
        /// <summary>
        /// Set only by the injected Initialize. While it is non-null, every call shares it, token
        /// refresh is skipped and per-call timeout overrides are not applied.
        /// </summary>
        private HttpClient defaultClient;

        /// <summary>
        /// Authorize with login credentials
        /// </summary>
        private void Authorize()
        {
            // A throwaway client handles sign-in and is disposed straight away. Any exception from
            // the token request propagates, and Initialize turns it into a typed error.
            using (HttpClient newClient = CreateUnauthorizedClient())
            {
                AuthorizationResponseModel authorizationResponse = requestSender.SendTokenRequest(login, password, newClient);
                accessToken = authorizationResponse.AccessToken;
                tokenExpireTime = authorizationResponse.TokenExpireTime;
            }
        }

        /// <summary>
        /// Regenerate token if last one expires in a hour
        /// </summary>
        private void RefreshToken(bool refresh)
        {
            // Re-signs in when forced, or when a token exists and expires within 60 minutes of
            // local time. Example: with an expiry of 10:30 and a current time of 9:45, 10:30 <=
            // 10:45 holds, so a new token is fetched. With no token and no forced refresh, nothing
            // happens.
            if (refresh || (!string.IsNullOrWhiteSpace(accessToken) && tokenExpireTime <= DateTime.Now.AddMinutes(60)))
            {
                Authorize();
            }
        }

        /// <summary>
        /// Test IP address restriction exceptions
        /// </summary>
        /// <exception cref="IPRestrictedException"></exception>
        private void ValidateIP()
        {
            // The result is carried only by exceptions, and they propagate to Initialize. The
            // client is disposed whether or not the check throws.
            using (HttpClient newClient = CreateUnauthorizedClient())
                requestSender.SendValidateIPRequest(newClient);
        }

        /// <summary>
        /// Create unauthorized HTTP client for client requests, authorization requests and IP validation
        /// </summary>
        /// <returns></returns>
        private HttpClient CreateUnauthorizedClient()
        {
            // Each client gets its own handler with the system proxy, and reads RequestTimeout
            // when it is created. Changing RequestTimeout therefore affects only clients created
            // afterwards.
            return new HttpClient(new HttpClientHandler
            {
                Proxy = WebRequest.GetSystemWebProxy(),
                UseProxy = true
            }) { Timeout = this.RequestTimeout };
        }

        /// <summary>
        /// Create authorized client that provides header with bearer token for authorized requests
        /// </summary>
        /// <param name="refresh">Given that token is expired, provide a new token and recreate the client header</param>
        /// <returns></returns>
        private HttpClientWrapper CreateAuthorizedClient(bool refresh = false)
        {
            // The injected client is returned with closeClient false, so the callers' using blocks
            // leave it open. The refresh flag is ignored and no bearer header is set here.
            if (defaultClient != null)
                return new HttpClientWrapper(defaultClient, false);

            HttpClient authorizedClient = CreateUnauthorizedClient();
            // Without a forced refresh or an existing token, the new client goes out with no
            // Authorization header at all.
            if (refresh || !string.IsNullOrWhiteSpace(accessToken))
            {
                try
                {
                    RefreshToken(refresh);
                }
                catch
                {
                    // A failed sign-in leaves nobody to dispose the new client.
                    authorizedClient.Dispose();
                    throw;
                }
                // Set after RefreshToken so the header carries the newly fetched token when a
                // refresh happened.
                authorizedClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            }

            // closeClient true makes disposing the wrapper dispose this per-call client and its
            // handler.
            return new HttpClientWrapper(authorizedClient, true);
        }

        /// <summary>
        /// Read from the config file's app settings on every access, so a changed value applies to
        /// the next loop. Errors while reading are swallowed and give the default of 5. A negative
        /// value makes the retry loops run no attempts at all.
        /// </summary>
        int FailedAttemptsCount
        {
            get
            {
                try
                {
                    int count;
                    if (Int32.TryParse(ConfigurationManager.AppSettings["FailedAttemptsCount"], out count))
                        return count;
                }
                catch
                {
                }

                return DefaultFailedAttemptsCount;
            }
        }

        /// <summary>
        /// Default of 5 minutes for clients created by CreateUnauthorizedClient. SyncUsers,
        /// ImportUsers and SyncCadRms override it on their own clients.
        /// </summary>
        public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Initialization of request client
        /// </summary>
        /// <param name="serverPath">Server URL</param>
        /// <param name="login">User login</param>
        /// <param name="password">User password (or access token given that credentials are not supplied)</param>
        /// <exception cref="IPRestrictedException"></exception>
        public void Initialize(string serverPath, string login, string password)
        {
            // The sender is built first because ValidateIP and Authorize both use it. The IP check
            // runs before sign-in, so a blocked address is reported as IPRestrictedException
            // rather than as a sign-in failure.
            try
            {
                requestSender = new ApiRequestSender(serverPath);
                this.login = login;
                this.password = password;

                ValidateIP();
                Authorize();
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
                // Only these two exception types reach the caller unchanged. Anything else, such
                // as an unreachable host, is logged and replaced by a ServerUnavailableException
                // with no message and no inner exception.
                if (e is IPRestrictedException || e is InvalidCredentialsException)
                    throw;
                throw new ServerUnavailableException();
            }
        }

        /// <summary>
        /// Neither the IP check nor sign-in runs, and credentials and token keep their previous
        /// values. If client is null, calls fall back to per-call clients, which carry no token on
        /// a fresh instance.
        /// </summary>
        public void Initialize(ApiRequestSender apiRequestSender, HttpClient client)
        {
            requestSender = apiRequestSender;
            defaultClient = client;
        }

        /// <summary>
        /// GetSyncUsers request
        /// </summary>
        public GetSyncUsersDto GetSyncUsers()
        {
            // Every failure, whatever its cause, is logged and collapsed into a DTO whose Result
            // is SyncResult.Error.
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendGetSyncUsersRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                return new GetSyncUsersDto { Result = SyncResult.Error };
            }
        }

        /// <summary>
        /// GetImporterUsers request
        /// </summary>
        public GetSyncUsersDto GetImporterUsers()
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendGetImporterUsersRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                return new GetSyncUsersDto { Result = SyncResult.Error };
            }
        }

        /// <summary>
        /// Gets the Importer categories
        /// </summary>
        public IEnumerable<Category> GetImporterCategories()
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendGetCategoriesRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                // Null on failure, which callers can tell apart from an empty category list.
                return null;
            }
        }

        /// <summary>
        /// Create Importer categories
        /// </summary>
        public SuccessCategoryResult CreateImporterCategories(List<Category> categoriesToCreate)
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendCreateCategoriesRequest(categoriesToCreate, client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the URL for video uploading
        /// </summary>
        public UploadLinkModel GetVideoLink(string filename)
        {
            // Retries up to FailedAttemptsCount + 1 times until a non-null link arrives. An
            // unauthorized response uses up an attempt, forces a re-sign-in on every later attempt
            // and resets the wait to zero. A null link with no exception repeats the request with
            // the previous wait.
            UploadLinkModel uploadLink = null;

            int iteration = 0;
            bool refresh = false;
            int waitTimeInSec = 0;
            int failedAttemptsCount = FailedAttemptsCount;
            while (iteration <= failedAttemptsCount && uploadLink == null)
            {
                try
                {
                    // Blocks the calling thread. The wait is 0 on the first pass and after an
                    // unauthorized response.
                    Task.Delay(waitTimeInSec * MsMultiplier).Wait();
                    // The date sent is local time in the invariant "yyyy.MM.dd_HH.mm.ss" format,
                    // so the digits do not depend on the machine's culture.
                    using (HttpClientWrapper client = CreateAuthorizedClient(refresh))
                        uploadLink = requestSender.SendGenerateVideoRequest(
                            filename,
                            DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss", CultureInfo.InvariantCulture),
                            client.HttpClient);
                }
                catch (UnauthorizedAPIAccessException authEx)
                {
                    DallerexLogger.LogInfo("Refresh API token");
                    DallerexLogger.LogError("Unauthorized access to API, token will be refreshed", authEx);
                    refresh = true;
                    waitTimeInSec = 0;
                }
                catch (Exception ex)
                {
                    // Quadratic wait: after failure n (counting from 0) it is 4·(n+1)², so
                    // iterations 0, 1 and 2 give 4, 16 and 36 seconds. The value computed after
                    // the last failure is never waited because the loop ends.
                    waitTimeInSec = DefaultInterval * (int)Math.Pow(iteration + 1, 2);
                    // Only the last failure skips the "retry in" message, because no further
                    // attempt follows it.
                    if (iteration < failedAttemptsCount)
                    {
                        DallerexLogger.LogInfo($"Error at GenerateVideo request, retry in {waitTimeInSec} seconds");
                        DallerexLogger.LogError($"Error at GenerateVideo request, retry in {waitTimeInSec} seconds", ex);
                    }
                    else
                    {
                        DallerexLogger.LogError($"Error at {iteration} attempt to generate video", ex);
                    }
                }
                finally
                {
                    iteration++;
                }
            }

            // Null once every attempt has failed.
            return uploadLink;
        }

        /// <summary>
        /// Confirm the video file upload with metadata
        /// </summary>
        public SuccessVideoResult CommitVideoMigrationTool(VideoModel videoModel)
        {
            // Same retry loop as GetVideoLink. Only the sender call and the fallback result
            // differ.
            SuccessVideoResult successVideoResult = null;
            string message = string.Empty;
            int iteration = 0;
            bool refresh = false;
            int waitTimeInSec = 0;
            int failedAttemptsCount = FailedAttemptsCount;
            while (iteration <= failedAttemptsCount && successVideoResult == null)
            {
                try
                {
                    Task.Delay(waitTimeInSec * MsMultiplier).Wait();
                    using (HttpClientWrapper client = CreateAuthorizedClient(refresh))
                        successVideoResult = requestSender.SendCommitVideoFromMigrationToolRequest(
                            videoModel,
                            client.HttpClient);
                }
                catch (UnauthorizedAPIAccessException authEx)
                {
                    DallerexLogger.LogInfo("Refresh API token");
                    DallerexLogger.LogError("Unauthorized access to API, token will be refreshed", authEx);
                    refresh = true;
                    waitTimeInSec = 0;
                }
                catch (Exception ex)
                {
                    waitTimeInSec = DefaultInterval * (int)Math.Pow(iteration + 1, 2);
                    if (iteration < failedAttemptsCount)
                    {
                        DallerexLogger.LogInfo($"Error at CommitVideoFromMigrationTool request, retry in {waitTimeInSec} seconds");
                        DallerexLogger.LogError($"Error at CommitVideoFromMigrationTool request, retry in {waitTimeInSec} seconds", ex);
                    }
                    else
                    {
                        DallerexLogger.LogError($"Error at {iteration} attempt to commit video", ex);
                    }
                }
                finally
                {
                    iteration++;
                }
            }

            // The fallback result copies the input's VideoId and carries an empty Message, because
            // message is never assigned.
            return successVideoResult ?? new SuccessVideoResult
            {
                Result = false,
                VideoId = videoModel.VideoId,
                Message = message
            };
        }
        /// <summary>
        /// Confirm the video file upload and create video metadata
        /// </summary>
        public SuccessVideoResult CommitVideo(VideoModel videoModel)
        {
            // Same retry loop as CommitVideoMigrationTool, with the regular commit request.
            SuccessVideoResult successVideoResult = null;
            string message = string.Empty;
            int iteration = 0;
            bool refresh = false;
            int waitTimeInSec = 0;
            int failedAttemptsCount = FailedAttemptsCount;
            while (iteration <= failedAttemptsCount && successVideoResult == null)
            {
                try
                {
                    Task.Delay(waitTimeInSec * MsMultiplier).Wait();
                    using (HttpClientWrapper client = CreateAuthorizedClient(refresh))
                        successVideoResult = requestSender.SendCommitVideoRequest(videoModel, client.HttpClient);
                }
                catch (UnauthorizedAPIAccessException authEx)
                {
                    DallerexLogger.LogInfo("Refresh API token");
                    DallerexLogger.LogError("Unauthorized access to API, token will be refreshed", authEx);
                    refresh = true;
                    waitTimeInSec = 0;
                }
                catch (Exception ex)
                {
                    waitTimeInSec = DefaultInterval * (int)Math.Pow(iteration + 1, 2);
                    if (iteration < failedAttemptsCount)
                    {
                        DallerexLogger.LogInfo($"Error at CommitVideo request, retry in {waitTimeInSec} seconds");
                        DallerexLogger.LogError($"Error at CommitVideo request, retry in {waitTimeInSec} seconds", ex);
                    }
                    else
                    {
                        DallerexLogger.LogError($"Error at {iteration} attempt to commit video", ex);
                    }
                }
                finally
                {
                    iteration++;
                }
            }

            return successVideoResult ?? new SuccessVideoResult
            {
                Result = false,
                VideoId = videoModel.VideoId,
                Message = message
            };
        }

        /// <summary>
        /// Create MasterLog
        /// </summary>
        public ResultDto AddMasterLog(Masterlog record)
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendAddMasterLogRequest(record, client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                // The exception's message is passed back to the caller inside the failed
                // ResultDto.
                return new ResultDto { Message = ex.Message, Result = false };
            }
        }

        /// <summary>
        /// SyncUsers request
        /// </summary>
        public SyncResult SyncUsers(SyncUsersDto users, int requestTimeout = 100)
        {
            try
            {
                // requestTimeout is in seconds (100 by default) and replaces RequestTimeout for
                // this call's client only.
                using (HttpClientWrapper client = CreateAuthorizedClient())
                {
                    // Applied before the first request, as HttpClient rejects timeout changes after
                    // it has sent one; an injected client keeps its own timeout.
                    if (defaultClient == null) client.HttpClient.Timeout = TimeSpan.FromSeconds(requestTimeout);
                    return requestSender.SendSyncUsersRequest(users, client.HttpClient);
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                return SyncResult.Error;
            }
        }

        /// <summary>
        /// ImportUsers request
        /// </summary>
        public GetSyncUsersDto ImportUsers(SyncUsersDto users, int requestTimeout = 100)
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                {
                    // Same rule as SyncUsers: the timeout in seconds is applied only to a per-call
                    // client, before its first request.
                    if (defaultClient == null) client.HttpClient.Timeout = TimeSpan.FromSeconds(requestTimeout);
                    return requestSender.SendImportUsersRequest(users, client.HttpClient);
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                return new GetSyncUsersDto { Result = SyncResult.Error };
            }
        }

        /// <summary>
        /// SyncCadRms. This method makes a request to the server with CadRms. Returns SyncResult.
        /// </summary>
        /// <param name="dto">SyncCadRmsDto</param>
        /// <returns>The SyncResult</returns>
        public SyncResult SyncCadRms(SyncCadRmsDto dto)
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                {
                    // Fixed 75-minute timeout, set regardless of RequestTimeout. An injected shared
                    // client keeps its own, as setting this after use would throw.
                    if (defaultClient == null) client.HttpClient.Timeout = TimeSpan.FromMinutes(75);
                    return requestSender.SendSyncCadRmsRequest(dto, client.HttpClient);
                }
            }
            catch (Exception ex)
            {
                // Interpolating this gives the default ToString, which is the type's full name.
                DallerexLogger.LogError($"{this}.SyncCadRms", ex);
                return SyncResult.Error;
            }
        }

        /// <summary>
        /// This method makes a request to the server to get a link to upload CadRmsFile.
        /// </summary>
        /// <returns>An UploadLink</returns>        
        public UploadLinkModel GenerateCadRmsFile()
        {
            UploadLinkModel uploadModel = null;
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    uploadModel = requestSender.SendGenerateCadRmsFileRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError("An error occurred while perfoming GenerateCadRmsFile", ex);
            }
            // Null when the request failed. The error is logged, not thrown.
            return uploadModel;
        }

        /// <summary>
        /// This method makes a request to the server to provide a file for the CAD-RMS sync.
        /// </summary>
        /// <param name="fileName">CadRms file name</param>
        /// <returns>The BackgroundTaskDto</returns>
        public BackgroundTaskDto SyncCadRmsFile(string fileName)
        {
            BackgroundTaskDto backgroundTask = null;
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    backgroundTask = requestSender.SendSyncCadRmsFileRequest(
                        fileName, client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError("An error occurred while perfoming SyncCadRmsFile", ex);
            }
            return backgroundTask;
        }

        /// <summary>
        /// This method makes a request to the server to provide CAD-RMS sync task status.
        /// </summary>
        /// <param name="taskId">Task identifier</param>
        /// <returns>The BackgroundTaskDto</returns>
        public BackgroundTaskDto GetCadRmsSyncStatus(int taskId)
        {
            // One immediate try, then up to ten more separated by ExponentialBackoff waits with
            // bases of 2, 4, 8, 16, 32, 64, 120, 120, 120 and 120 seconds, each ±25%. That is
            // about 506 seconds in total before the last captured exception is thrown. Exceptions
            // that GetCadRmsSyncStatusSafe does not classify as transport errors escape at once.
            var result = GetCadRmsSyncStatusSafe(taskId);
            if (result.Item1 != null)
            {
                return result.Item1;
            }

            var exception = result.Item2;
            var exponentialBackoff = new ExponentialBackoff();

            for (var i = 0; i < 10; ++i)
            {
                System.Threading.Thread.Sleep(exponentialBackoff.GetNextWaitTime());
                result = GetCadRmsSyncStatusSafe(taskId);
                if (result.Item1 != null)
                {
                    return result.Item1;
                }
                exception = result.Item2;
            }

            // Rethrows the last captured exception with its original stack trace kept.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();

            // Never reached, because Throw always throws. The statement only satisfies C#'s rule
            // that every path returns a value.
            return null;
        }

        /// <summary>
        /// Returns either a status or the exception that should trigger a retry. Only exceptions
        /// whose InnerException is an AggregateException are returned, which matches
        /// LostInternetConnectionException built with an inner exception.
        /// </summary>
        private Tuple<BackgroundTaskDto, Exception> GetCadRmsSyncStatusSafe(int taskId)
        {
            BackgroundTaskDto backgroundTask;
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                {
                    backgroundTask = requestSender.SendGetCadRmsSynStatusRequest(taskId, client.HttpClient);

                    return new Tuple<BackgroundTaskDto,Exception>(backgroundTask, null);
                }
            }
            catch (Exception ex)
            {
                var innerException = ex.InnerException;

                if (innerException is AggregateException)
                {
                    (innerException as AggregateException).Handle(exception => exception is HttpRequestException);

                    DallerexLogger.LogWarning($"Cannot receive CAD-RMS Sync task status for the task id = {taskId}.", ex);

                    return new Tuple<BackgroundTaskDto, Exception>(null, ex);
                }

                // Everything else, including unauthorized responses, propagates unchanged. No
                // token refresh happens on this path.
                throw;
            }
        }

        /// <summary>
        /// Generate Url for AD Sync upload
        /// </summary>
        public UploadLinkModel AdSyncGenerateUploadLink()
        {
            // Unlike GenerateCadRmsFile, this call has no catch, so failures reach the caller as
            // exceptions.
            using (HttpClientWrapper client = CreateAuthorizedClient())
                return requestSender.AdSyncGenerateUploadLink(client.HttpClient);
        }

        /// <summary>
        /// Start AD Sync
        /// </summary>
        public BackgroundTaskDto AdSyncRun(string fileName)
        {
            // Exceptions propagate to the caller, the same as AdSyncGenerateUploadLink.
            using (HttpClientWrapper client = CreateAuthorizedClient())
                return requestSender.AdSyncRun(fileName, client.HttpClient);
        }

        /// <summary>
        /// Get AD Sync task status
        /// </summary>
        public BackgroundTaskDto AdSyncGetStatus(int taskId)
        {
            // Same immediate try plus ten backoff retries as GetCadRmsSyncStatus, with
            // AdSyncGetStatusSafe deciding which failures are retried.
            var result = AdSyncGetStatusSafe(taskId);
            if (result.Item1 != null)
            {
                return result.Item1;
            }

            var exception = result.Item2;
            var exponentialBackoff = new ExponentialBackoff();

            for (var i = 0; i < 10; ++i)
            {
                System.Threading.Thread.Sleep(exponentialBackoff.GetNextWaitTime());
                result = AdSyncGetStatusSafe(taskId);
                if (result.Item1 != null)
                {
                    return result.Item1;
                }
                exception = result.Item2;
            }

            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();

            return null;
        }

        private Tuple<BackgroundTaskDto, Exception> AdSyncGetStatusSafe(int taskId)
        {
            try
            {
                // Same classification as GetCadRmsSyncStatusSafe: only an InnerException that is
                // an AggregateException of HttpRequestException is returned for retry.
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return new Tuple<BackgroundTaskDto, Exception>(requestSender.AdSyncGetStatus(taskId, client.HttpClient), null);
            }
            catch (Exception ex)
            {
                var innerException = ex.InnerException;

                if (innerException is AggregateException)
                {
                    (innerException as AggregateException).Handle(exception => exception is HttpRequestException);

                    DallerexLogger.LogWarning($"Cannot receive AD Sync task status for the task id = {taskId}.", ex);

                    return new Tuple<BackgroundTaskDto, Exception>(null, ex);
                }

                throw;
            }
        }

        /// <summary>
        /// This method makes a request to the server with CAD-RMS categories.
        /// </summary>
        /// <returns>The list of categories</returns>
        public ICollection<string> GetCategories()
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendGetCadRmsCategoriesRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError($"{this}.GetCategories", ex);
                // Null on failure, so callers cannot tell an error apart from a missing list.
                return null;
            }
        }

        /// <summary>
        /// This method makes a request to the server with CadRms supported versions.
        /// </summary>
        /// <returns>The list of supported versions</returns>
        public ICollection<string> GetCadRmsSupportedVersions()
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendGetCadRmsSupportedVersionsRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError($"{this}.GetCadRmsSupportedVersions", ex);
                return null;
            }
        }

        /// <summary>
        /// CheckForActive request
        /// </summary>
        public SyncResult CheckForActive()
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendCheckForActiveRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError($"{this}.CheckForActive", ex);
                // Any failure is reported as SyncResult.Error, the same value used for other error
                // cases.
                return SyncResult.Error;
            }
        }

        /// <summary>
        /// CheckForActiveAdSync request
        /// </summary>
        public SyncResult CheckForActiveAdSync()
        {
            try
            {
                using (HttpClientWrapper client = CreateAuthorizedClient())
                    return requestSender.SendCheckForActiveAdSyncRequest(client.HttpClient);
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError($"{this}.CheckForActiveAdSync", ex);
                return SyncResult.Error;
            }
        }

        /// <summary>
        /// This method allows to check API access with specified credentials without acquiring additional information
        /// </summary>
        public static bool CheckAPIAccess(string accountName, string loginName, string accessToken, out string errorText)
        {
            // Builds a throwaway client and runs the full Initialize, which includes the IP check
            // and a sign-in. Each known failure becomes fixed error text, and the accountName
            // argument is used as the server path.
            try
            {
                var client = new VaultClient();
                // The logged mask is one '*' padded to the token's length, so an empty token still
                // shows "*". A null token throws here and ends in the general catch as "server is
                // unavailable".
                var logPassword = new string('*', 1).PadRight(accessToken.Length, '*');
                DallerexLogger.LogDebug($"CheckAPIAccess client: uri={accountName} login={loginName} password={logPassword}");
                
                client.Initialize(accountName, loginName, accessToken);
                errorText = string.Empty;
                return true;
            }
            catch (IPRestrictedException ex)
            {
                DallerexLogger.LogError(ex);
                errorText = "Your IP address is restricted";
            }
            catch (InvalidCredentialsException ex)
            {
                DallerexLogger.LogError(ex);
                errorText = "Invalid credentials";
            }
            catch (ServerUnavailableException ex)
            {
                DallerexLogger.LogError(ex);
                errorText = "server is unavailable";
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
                errorText = "server is unavailable";
            }

            // Reached only after one of the catch blocks has set errorText.
            return false;
        }
    }
}
