/*
 * Fetches full video records with a GET to Constants.GetVideosUrl, followed by the file filter's
 * query parameters.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetVideosUrl; the answer is read as IEnumerable&lt;VideoDto&gt;.
    /// </summary>
    public class GetVideosRequest : ApiRequest<IEnumerable<VideoDto>>
    {
        /// <summary>
        /// A null filter adds nothing to the URL.
        /// </summary>
        public GetVideosRequest(string serverPath, FileFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetVideosUrl + filter?.ToQueryParameters())
        {
        }
    }
}
