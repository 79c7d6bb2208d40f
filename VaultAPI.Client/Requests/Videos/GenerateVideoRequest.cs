using System.Net.Http;
using BusinessModel.Storage;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// fileName comes escaped from ApiRequestSender and goes into the path as it is.
    /// </summary>
    public class GenerateVideoRequest : ApiRequest<UploadLinkModel>
    {
        public GenerateVideoRequest(string serverPath, string fileName, string dateOfRecord, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, string.Format(Constants.GenerateVideoUrl, fileName, dateOfRecord))
        {
        }
    }
}
