using System.Collections.Generic;
using System.Net.Http;
using Category = Entities.Category;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// GET Constants.GetCategoriesUrl; the answer is read as IEnumerable&lt;Category&gt;.
    /// </summary>
    public class GetCategoriesRequest : ApiRequest<IEnumerable<Category>>
    {
        public GetCategoriesRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetCategoriesUrl)
        {
        }
    }
}
