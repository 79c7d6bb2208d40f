using System.Net.Http;
using VaultAPI.Dto.Cameras;

namespace VaultAPI.Client.Requests.Cameras
{
    /// <summary>
    /// GET Constants.GetLicensesUrl; the answer is read as LicensesResult.
    /// </summary>
    public class GetLicensesRequest : ApiRequest<LicensesResult>
    {
        public GetLicensesRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetLicensesUrl)
        {
        }
    }
}
