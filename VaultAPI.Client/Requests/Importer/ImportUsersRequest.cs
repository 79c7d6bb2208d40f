using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Importer
{
    /// <summary>
    /// POST Constants.ImportUsersUrl; the answer is read as GetSyncUsersDto.
    /// </summary>
    public class ImportUsersRequest : ApiRequest<GetSyncUsersDto>
    {
        public ImportUsersRequest(string serverPath, SyncUsersDto dto, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.ImportUsersUrl, dto)
        {
        }
    }
}
