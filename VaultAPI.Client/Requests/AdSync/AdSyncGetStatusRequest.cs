/*
 * Builds the status call for one AD Sync background task, using the AD Sync Accept header.
 */
using System.Net.Http;
using VaultAPI.Dto.BackgroundTasks;

namespace VaultAPI.Client.Requests.AdSync
{
    /// <summary>
    /// GET Constants.AdSyncGetStatus; the answer is read as BackgroundTaskDto.
    /// </summary>
    public class AdSyncGetStatusRequest : ApiRequest<BackgroundTaskDto>
    {
        /// <summary>
        /// An int taskId goes into the format template without escaping.
        /// </summary>
        public AdSyncGetStatusRequest(string serverPath, int taskId, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.AdSyncGetStatus, taskId))
        {
        }

        /// <summary>
        /// Send calls this after setting the content and before sending the message.
        /// </summary>
        protected override void AddHeaders(HttpRequestMessage message)
        {
            message.Headers.Accept.ParseAdd(Constants.AdSyncHeader);
        }
    }
}
