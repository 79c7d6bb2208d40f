/*
 * Fetches the thumbnail of a shared video by its shared token.
 */
using System.Net.Http;
using VaultAPI.Dto.SharedLinks;

namespace VaultAPI.Client.Requests.SharedVideos
{
    /// <summary>
    /// GET Constants.GetSharedVideoThumbnailUrl; the answer is read as SharedVideoThumbnailDto.
    /// </summary>
    public class GetSharedVideoThumbnailRequest : ApiRequest<SharedVideoThumbnailDto>
    {
        /// <summary>
        /// The token goes through Escape before string.Format puts it into the URL, as in the other
        /// shared-video requests.
        /// </summary>
        public GetSharedVideoThumbnailRequest(string serverPath, string sharedToken, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetSharedVideoThumbnailUrl, Escape(sharedToken)))
        {
        }
    }
}
