using System.Net.Http;
using Entities;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.MasterLog
{
    /// <summary>
    /// POST Constants.CreateLogUrl; the answer is read as ResultDto.
    /// </summary>
    public class AddMasterLogRequest : ApiRequest<ResultDto>
    {
        public AddMasterLogRequest(string serverPath, Masterlog masterlogRecord, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CreateLogUrl, masterlogRecord)
        {
        }
    }
}
