using System.Net.Http;
using VaultAPI.Dto.SharedLinks;

namespace VaultAPI.Client.Requests.SharedVideos
{
    /// <summary>
    /// POST Constants.PostShareVideosUrl; the answer is read as CreateSharedVideoResultDto[].
    /// </summary>
    public class ShareVideosRequest : ApiRequest<CreateSharedVideoResultDto[]>
    {
        public ShareVideosRequest(string serverPath, CreateSharedVideoDto[] videos, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.PostShareVideosUrl, videos)
        {
        }
    }
}
