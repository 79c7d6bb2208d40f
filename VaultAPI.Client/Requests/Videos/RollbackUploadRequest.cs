using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// POST Constants.RollbackUploadUrl; the answer is read as ResultDto.
    /// </summary>
    public class RollbackUploadRequest : ApiRequest<ResultDto>
    {
        public RollbackUploadRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, string.Format(Constants.RollbackUploadUrl, Escape(fileName)))
        {
        }
    }
}
