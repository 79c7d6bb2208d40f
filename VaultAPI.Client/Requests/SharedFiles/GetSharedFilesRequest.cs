/*
 * Lists shared files for a SharedFilesFilter, read into a List as ShareFileRequest's answer is.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.SharedLinks;

namespace VaultAPI.Client.Requests.SharedFiles
{
    /// <summary>
    /// GET Constants.GetSharedFilesUrl; the answer is read as List&lt;SharedFileDto&gt;.
    /// </summary>
    public class GetSharedFilesRequest : ApiRequest<List<SharedFileDto>>
    {
        /// <summary>
        /// A null filter leaves the URL bare, because concatenating null adds no text.
        /// </summary>
        public GetSharedFilesRequest(string serverPath, SharedFilesFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetSharedFilesUrl + filter?.ToQueryParameters())
        {
        }
    }
}
