/*
 * Asks the server for an upload link for a new case file, built from the case file's name, case
 * and user.
 */
using System.Net.Http;
using BusinessModel.Storage;
using VaultAPI.Dto.Cases;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// POST Constants.GenerateCaseFileUrl; the answer is read as UploadLinkModel.
    /// </summary>
    public class GenerateCaseFileRequest : ApiRequest<UploadLinkModel>
    {
        /// <summary>
        /// Only the file name goes through Escape; the case id and user id are formatted in
        /// unchanged. A null dto throws before the base constructor runs.
        /// </summary>
        public GenerateCaseFileRequest(string serverPath, GenerateCaseFileDto dto, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, string.Format(Constants.GenerateCaseFileUrl, Escape(dto.FileName), dto.CaseId, dto.UserId))
        {
        }
    }
}
