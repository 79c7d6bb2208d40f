/*
 * Wraps a location search term as a single-filter FilterCriteria.
 */
using System.Collections.Generic;
using BusinessModel.Common;
using BusinessModel.User;

namespace VaultAPI.Dto.Filters
{
    public class LocationFilter : PagedFilter
    {
        public string Location { get; set; }

        public FilterCriteria ToFilterCriteria()
        {
            return new FilterCriteria
            {
               Filters = new List<Filter>
               {
                   new Filter
                   {
                       // The column comes from UserFilterField.LocationName, so the term is
                       // matched among the user filter fields; a null Location still sends a list
                       // holding one null.
                       Metadata = new FilterMetadata
                       {
                           ColumnName = UserFilterField.LocationName.ToString()
                       },
                       Value = new List<string>()
                       {
                           Location
                       }
                   }
               }
            };
        }
    } 
}
