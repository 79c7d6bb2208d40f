/*
 * Posts to Constants.UpdateSasUrl for one named file and returns only the FileSas string of the
 * answer, not the whole FileSasResult.
 */
using System.Net.Http;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// POST Constants.UpdateSasUrl; the answer is read as FileSasResult.
    /// </summary>
    public class UpdateSasRequest : ApiRequest<FileSasResult>
    {
        public UpdateSasRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, string.Format(Constants.UpdateSasUrl, Escape(fileName)))
        {
        }

        protected override object Read(FileSasResult answer)
        {
            // A null answer gives null.
            return answer?.FileSas;
        }
    }
}
