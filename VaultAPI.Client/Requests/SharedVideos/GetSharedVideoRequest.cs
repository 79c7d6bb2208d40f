using System.Net.Http;
using VaultAPI.Dto.SharedLinks;

namespace VaultAPI.Client.Requests.SharedVideos
{
    /// <summary>
    /// GET Constants.GetSharedVideoUrl; the answer is read as SharedVideoInfoDto.
    /// </summary>
    public class GetSharedVideoRequest : ApiRequest<SharedVideoInfoDto>
    {
        public GetSharedVideoRequest(string serverPath, string sharedToken, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetSharedVideoUrl, Escape(sharedToken)))
        {
        }
    }
}
