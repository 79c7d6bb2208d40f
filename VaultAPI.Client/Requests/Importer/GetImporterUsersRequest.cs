using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Importer
{
    /// <summary>
    /// GET Constants.GetImporterUsersUrl; the answer is read as GetSyncUsersDto.
    /// </summary>
    public class GetImporterUsersRequest : ApiRequest<GetSyncUsersDto>
    {
        public GetImporterUsersRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetImporterUsersUrl)
        {
        }
    }
}
