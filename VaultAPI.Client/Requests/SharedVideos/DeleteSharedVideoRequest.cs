using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.SharedVideos
{
    /// <summary>
    /// DELETE Constants.DeleteSharedVideosUrl; the answer is read as ResultDto.
    /// </summary>
    public class DeleteSharedVideoRequest : ApiRequest<ResultDto>
    {
        public DeleteSharedVideoRequest(string serverPath, string sharedToken, HttpClient client)
            : base(serverPath, client, HttpMethod.Delete, string.Format(Constants.DeleteSharedVideosUrl, Escape(sharedToken)))
        {
        }
    }
}
