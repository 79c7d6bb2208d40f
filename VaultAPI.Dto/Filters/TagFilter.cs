/*
 * Wraps a tag-name search term in a one-filter FilterCriteria; paging comes from PagedFilter.
 */
using BusinessModel.Common;
using BusinessModel.Tags;
using System.Collections.Generic;

namespace VaultAPI.Dto.Filters
{
    public class TagFilter : PagedFilter
    {
        public string TagName { get; set; }

        public FilterCriteria ToFilterCriteria()
        {
            return new FilterCriteria
            {
                Filters = new List<Filter>
                {
                    new Filter
                    {
                        // ColumnName is the TagFilterField member name as text; a null TagName
                        // still yields one filter whose list holds null.
                        Metadata = new FilterMetadata
                        {
                            ColumnName = TagFilterField.TagName.ToString()
                        },
                        Value = new List<string>()
                        {
                            TagName
                        }
                    }
                }
            };
        }
    }
}
