using System.Net.Http;
using VaultAPI.Dto.Filters;
using Image = Entities.Image;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetThumbnailUrl; the answer is read as Image.
    /// </summary>
    public class GetThumbnailRequest : ApiRequest<Image>
    {
        public GetThumbnailRequest(string serverPath, ThumbnailFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetThumbnailUrl + filter?.ToQueryParameters())
        {
        }
    }
}
