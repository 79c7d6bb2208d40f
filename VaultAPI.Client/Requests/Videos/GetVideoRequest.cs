using System.Net.Http;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetVideoByIdUrl; the answer is read as VideoDto.
    /// </summary>
    public class GetVideoRequest : ApiRequest<VideoDto>
    {
        public GetVideoRequest(string serverPath, int videoId, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetVideoByIdUrl, videoId))
        {
        }
    }
}
