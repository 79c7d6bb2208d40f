/*
 * Requests the file list from Constants.GetFilesUrl, with the filter's query parameters appended
 * to it.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetFilesUrl; the answer is read as IEnumerable&lt;FilesDto&gt;.
    /// </summary>
    public class GetFilesRequest : ApiRequest<IEnumerable<FilesDto>>
    {
        /// <summary>
        /// A null filter yields null, which string concatenation treats as empty, so the bare URL
        /// is requested.
        /// </summary>
        public GetFilesRequest(string serverPath, FileFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetFilesUrl + filter?.ToQueryParameters())
        {
        }
    }
}
