/*
 * Fetches video locations with a GET to Constants.GetVideoLocationsUrl, followed by the location
 * filter's query parameters.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetVideoLocationsUrl; the answer is read as IEnumerable&lt;LocationsDto&gt;.
    /// </summary>
    public class GetVideoLocationsRequest : ApiRequest<IEnumerable<LocationsDto>>
    {
        /// <summary>
        /// A null filter appends nothing, so the bare URL is sent.
        /// </summary>
        public GetVideoLocationsRequest(string serverPath, LocationFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetVideoLocationsUrl + filter?.ToQueryParameters())
        {
        }
    }
}
