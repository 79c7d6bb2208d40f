using System.Net.Http;
using BusinessModel.Storage;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.DownloadVideoUrl; the answer is read as DownloadLinkModel.
    /// </summary>
    public class DownloadVideoRequest : ApiRequest<DownloadLinkModel>
    {
        public DownloadVideoRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.DownloadVideoUrl, Escape(fileName)))
        {
            this.fileName = fileName;
        }

        private readonly string fileName;

        protected override object Read(DownloadLinkModel answer)
        {
            // FileName is not on the wire; FileUrl is built from it.
            if (answer != null)
                answer.FileName = fileName;
            return answer;
        }
    }
}
