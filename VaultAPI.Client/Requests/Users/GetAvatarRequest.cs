using System.Net.Http;
using VaultAPI.Dto.Filters;
using Image = Entities.Image;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// GET Constants.GetAvatarUrl; the answer is read as Image.
    /// </summary>
    public class GetAvatarRequest : ApiRequest<Image>
    {
        public GetAvatarRequest(string serverPath, AvatarFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetAvatarUrl + filter?.ToQueryParameters())
        {
        }
    }
}
