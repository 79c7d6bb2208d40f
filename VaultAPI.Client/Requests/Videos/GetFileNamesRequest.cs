/*
 * Reads the file names that match a FileNameFilter.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetFileNamesUrl; the answer is read as IEnumerable&lt;FileNameDto&gt;.
    /// </summary>
    public class GetFileNamesRequest : ApiRequest<IEnumerable<FileNameDto>>
    {
        /// <summary>
        /// A null filter gives the plain URL; otherwise ToQueryParameters' text is appended with no
        /// separator added here.
        /// </summary>
        public GetFileNamesRequest(string serverPath, FileNameFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetFileNamesUrl + filter?.ToQueryParameters())
        {
        }
    }
}
