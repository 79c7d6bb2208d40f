/*
 * Starts an AD Sync run for a named file with the AD Sync Accept header, and reads back the
 * background task.
 */
using System.Net.Http;
using VaultAPI.Dto.BackgroundTasks;

namespace VaultAPI.Client.Requests.AdSync
{
    /// <summary>
    /// POST Constants.AdSyncRun; the answer is read as BackgroundTaskDto.
    /// </summary>
    public class AdSyncRunRequest : ApiRequest<BackgroundTaskDto>
    {
        /// <summary>
        /// Escape turns a null fileName into an empty string before it is formatted. The request
        /// has no body.
        /// </summary>
        public AdSyncRunRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, string.Format(Constants.AdSyncRun, Escape(fileName)))
        {
        }

        protected override void AddHeaders(HttpRequestMessage message)
        {
            message.Headers.Accept.ParseAdd(Constants.AdSyncHeader);
        }
    }
}
