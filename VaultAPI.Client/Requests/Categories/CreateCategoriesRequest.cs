/*
 * Sends a list of categories to be created in a single POST.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Categories;
using Category = Entities.Category;

namespace VaultAPI.Client.Requests.Categories
{
    /// <summary>
    /// POST Constants.CreateCategoriesUrl; the answer is read as SuccessCategoryResult.
    /// </summary>
    public class CreateCategoriesRequest : ApiRequest<SuccessCategoryResult>
    {
        /// <summary>
        /// The whole list is passed as one body, and the answer is a single SuccessCategoryResult
        /// for the batch, not one per category.
        /// </summary>
        public CreateCategoriesRequest(string serverPath, List<Category> categoriesToCreate, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CreateCategoriesUrl, categoriesToCreate)
        {
        }
    }
}
