/*
 * Posts many master log records in one request, where AddMasterLogRequest posts one.
 */
using System.Collections.Generic;
using System.Net.Http;
using Entities;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.MasterLog
{
    /// <summary>
    /// POST Constants.CreateBulkLogsUrl; the answer is read as ResultDto.
    /// </summary>
    public class AddBulkMasterLogRequest : ApiRequest<ResultDto>
    {
        /// <summary>
        /// The list is the request body as a whole, and one ResultDto comes back for all the
        /// records together.
        /// </summary>
        public AddBulkMasterLogRequest(string serverPath, List<Masterlog> masterlogRecordsList, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CreateBulkLogsUrl, masterlogRecordsList)
        {
        }
    }
}
