/*
 * Fetches the lightweight video list with a GET to Constants.GetVideosLightweightUrl, with the
 * file filter's query parameters appended to it.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetVideosLightweightUrl; the answer is read as IEnumerable&lt;LightweightVideoDto&gt;.
    /// </summary>
    public class GetVideosLightweightRequest : ApiRequest<IEnumerable<LightweightVideoDto>>
    {
        /// <summary>
        /// With no filter, null concatenates as empty and the bare URL is requested.
        /// </summary>
        public GetVideosLightweightRequest(string serverPath, FileFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetVideosLightweightUrl + filter?.ToQueryParameters())
        {
        }
    }
}
