/*
 * A ResultDto, so Result starts true, that also carries a category list.
 */
using System.Collections.Generic;
using Entities;

namespace VaultAPI.Dto.Categories
{
    public class SuccessCategoryResult : ResultDto
    {
        public IEnumerable<Category> Categories { get; set; }
    }
}
