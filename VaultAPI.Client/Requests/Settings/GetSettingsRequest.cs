using System.Collections.Generic;
using System.Net.Http;
using Entities;

namespace VaultAPI.Client.Requests.Settings
{
    /// <summary>
    /// GET Constants.GetSettingsUrl; the answer is read as IEnumerable&lt;Setting&gt;.
    /// </summary>
    public class GetSettingsRequest : ApiRequest<IEnumerable<Setting>>
    {
        public GetSettingsRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetSettingsUrl)
        {
        }
    }
}
