/*
 * Asks the server for the URL of one named video file and returns only the VideoUrl string of the
 * answer.
 */
using System.Net.Http;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetVideoUrl; the answer is read as VideoUrlResult.
    /// </summary>
    public class GetVideoUrlRequest : ApiRequest<VideoUrlResult>
    {
        public GetVideoUrlRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetVideoUrl, Escape(fileName)))
        {
        }

        protected override object Read(VideoUrlResult answer)
        {
            // A null answer gives null.
            return answer?.VideoUrl;
        }
    }
}
