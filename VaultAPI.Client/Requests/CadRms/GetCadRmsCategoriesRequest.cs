/*
 * Fetches the CAD-RMS categories and gives the caller only the Categories list, not the wrapper
 * object.
 */
using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.CadRms
{
    /// <summary>
    /// GET Constants.GetCadRmsCategoriesUrl; the answer is read as SyncCadRmsCategories.
    /// </summary>
    public class GetCadRmsCategoriesRequest : ApiRequest<SyncCadRmsCategories>
    {
        public GetCadRmsCategoriesRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetCadRmsCategoriesUrl)
        {
        }

        protected override object Read(SyncCadRmsCategories answer)
        {
            // A null answer returns null instead of throwing, so callers must check the result.
            return answer?.Categories;
        }
    }
}
