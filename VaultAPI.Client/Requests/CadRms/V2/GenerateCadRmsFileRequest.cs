using System.Net.Http;
using BusinessModel.Storage;

namespace VaultAPI.Client.Requests.CadRms.V2
{
    /// <summary>
    /// POST Constants.GenerateCadRmsFileUrl; the answer is read as UploadLinkModel.
    /// </summary>
    public class GenerateCadRmsFileRequest : ApiRequest<UploadLinkModel>
    {
        public GenerateCadRmsFileRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.GenerateCadRmsFileUrl)
        {
        }
    }
}
