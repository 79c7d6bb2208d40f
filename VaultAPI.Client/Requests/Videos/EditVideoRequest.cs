using System.Net.Http;
using VaultAPI.Dto;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// PUT Constants.EditVideoUrl; the answer is read as ResultDto.
    /// </summary>
    public class EditVideoRequest : ApiRequest<ResultDto>
    {
        public EditVideoRequest(string serverPath, EditVideoDto video, HttpClient client)
            : base(serverPath, client, HttpMethod.Put, Constants.EditVideoUrl, video)
        {
        }
    }
}
