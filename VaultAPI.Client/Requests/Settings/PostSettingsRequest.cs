using System.Collections.Generic;
using System.Net.Http;
using Entities;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Settings
{
    /// <summary>
    /// POST Constants.PostSettingsUrl; the answer is read as ResultDto.
    /// </summary>
    public class PostSettingsRequest : ApiRequest<ResultDto>
    {
        public PostSettingsRequest(string serverPath, IEnumerable<Setting> settings, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.PostSettingsUrl, settings)
        {
        }
    }
}
