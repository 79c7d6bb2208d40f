using System.Net.Http;
using BusinessModel.Storage;

namespace VaultAPI.Client.Requests.AdSync
{
    /// <summary>
    /// Asks for the AD Sync v2 upload link (Accept: Constants.AdSyncHeader).
    /// </summary>
    public class AdSyncGenerateUploadLinkRequest : ApiRequest<UploadLinkModel>
    {
        public AdSyncGenerateUploadLinkRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.AdSyncGenerateUploadLink)
        {
        }

        protected override void AddHeaders(HttpRequestMessage message)
        {
            message.Headers.Accept.ParseAdd(Constants.AdSyncHeader);
        }
    }
}
