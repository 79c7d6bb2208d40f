using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.SharedFiles
{
    /// <summary>
    /// DELETE Constants.DeleteSharedFileUrl; the answer is read as ResultDto.
    /// </summary>
    public class DeleteSharedFileRequest : ApiRequest<ResultDto>
    {
        public DeleteSharedFileRequest(string serverPath, int sharedLinkId, HttpClient client)
            : base(serverPath, client, HttpMethod.Delete, Constants.DeleteSharedFileUrl + "?" + Constants.QueryParamSharedLinkId + "=" + sharedLinkId)
        {
        }
    }
}
