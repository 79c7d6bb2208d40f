using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Settings
{
    /// <summary>
    /// Asks whether this address may use the API; a restricted address is answered 403 (IPRestrictedException).
    /// </summary>
    public class ValidateIPRequest : ApiRequest<BoolResultDto>
    {
        public ValidateIPRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.ValidateIPUrl)
        {
        }

        protected override object Read(BoolResultDto answer)
        {
            return answer != null && answer.Result;
        }
    }
}
