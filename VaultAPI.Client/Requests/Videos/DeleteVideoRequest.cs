using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// DELETE Constants.DeleteVideoUrl; the answer is read as ResultDto.
    /// </summary>
    public class DeleteVideoRequest : ApiRequest<ResultDto>
    {
        public DeleteVideoRequest(string serverPath, int videoId, HttpClient client)
            : base(serverPath, client, HttpMethod.Delete, string.Format(Constants.DeleteVideoUrl, videoId))
        {
        }
    }
}
