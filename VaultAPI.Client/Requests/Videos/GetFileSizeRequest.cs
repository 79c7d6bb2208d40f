/*
 * Asks the server for the stored size of one named file and returns only the Size of the answer,
 * as a long.
 */
using System.Net.Http;
using VaultAPI.Dto.Videos;

namespace VaultAPI.Client.Requests.Videos
{
    /// <summary>
    /// GET Constants.GetFileSizeUrl; the answer is read as FileSizeResult.
    /// </summary>
    public class GetFileSizeRequest : ApiRequest<FileSizeResult>
    {
        public GetFileSizeRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetFileSizeUrl, Escape(fileName)))
        {
        }

        protected override object Read(FileSizeResult answer)
        {
            // A null answer gives 0L, not null.
            return answer?.Size ?? 0L;
        }
    }
}
