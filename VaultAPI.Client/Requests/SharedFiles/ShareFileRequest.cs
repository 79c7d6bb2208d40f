using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.SharedLinks;

namespace VaultAPI.Client.Requests.SharedFiles
{
    /// <summary>
    /// POST Constants.PostShareFileUrl; the answer is read as List&lt;SharedFileDto&gt;.
    /// </summary>
    public class ShareFileRequest : ApiRequest<List<SharedFileDto>>
    {
        public ShareFileRequest(string serverPath, CreateSharedFileDto dto, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.PostShareFileUrl, dto)
        {
        }
    }
}
