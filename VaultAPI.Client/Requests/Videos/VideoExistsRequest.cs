using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.VideoExistsUrl; the answer is read as ResultDto.
    /// </summary>
    public class VideoExistsRequest : ApiRequest<ResultDto>
    {
        public VideoExistsRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.VideoExistsUrl, Escape(fileName)))
        {
        }
    }
}
