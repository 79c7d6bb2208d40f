using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetFilesPagedUrl; the answer is read as PagedFilesDto.
    /// </summary>
    public class GetFilesPagedRequest : ApiRequest<PagedFilesDto>
    {
        public GetFilesPagedRequest(string serverPath, FileFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetFilesPagedUrl + filter?.ToQueryParameters())
        {
        }
    }
}
