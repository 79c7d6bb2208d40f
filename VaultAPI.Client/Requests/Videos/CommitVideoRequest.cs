using System.Net.Http;
using BusinessModel.Video;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// POST Constants.CommitVideoUrl; the answer is read as SuccessVideoResult.
    /// </summary>
    public class CommitVideoRequest : ApiRequest<SuccessVideoResult>
    {
        public CommitVideoRequest(string serverPath, VideoModel video, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CommitVideoUrl, video)
        {
        }
    }
}
