using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// POST Constants.QueryVideosUrl with the filter as body (it is no BaseFilter); the answer is read as IEnumerable&lt;LightweightVideoDto&gt;.
    /// </summary>
    public class QueryVideosRequest : ApiRequest<IEnumerable<LightweightVideoDto>>
    {
        public QueryVideosRequest(string serverPath, QueryVideoFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.QueryVideosUrl, filter)
        {
        }
    }
}
