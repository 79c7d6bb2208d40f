/*
 * Maps an officer search's name, user-id list and active flag to a user FilterCriteria, always
 * with all three filters.
 */
using BusinessModel.Common;
using BusinessModel.User;
using System.Collections.Generic;

namespace VaultAPI.Dto.Filters
{
    public class OfficerFilter : PagedFilter
    {
        /// <summary>
        /// Matched against the FullName column as one value.
        /// </summary>
        public string Name { get; set; }

        public string UserIds { get; set; }

        /// <summary>
        /// Null and false both send FilterConstants.False, which is "0"; only true sends "1".
        /// </summary>
        public bool? ActiveOnly { get; set; }

        /// <summary>
        /// Name is wrapped as a single value, while UserIds goes through QueryParameterToArray to
        /// fill the UserId column.
        /// </summary>
        public FilterCriteria ToFilterCriteria()
        {
            return new FilterCriteria
            {
                Filters = new List<Filter>
                {
                    new Filter
                    {
                        // ColumnName is the UserFilterField member name as text.
                        Metadata = new FilterMetadata
                        {
                            ColumnName = UserFilterField.FullName.ToString()
                        },
                        Value = new List<string>()
                        {
                            Name
                        }
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = UserFilterField.UserId.ToString()
                        },
                        Value = QueryParameterToArray(UserIds)
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = UserFilterField.ActiveOnly.ToString()
                        },
                        Value = new List<string>()
                        {
                            ActiveOnly != null && (bool)ActiveOnly ? FilterConstants.True : FilterConstants.False
                        }
                    },
                }
            };
        }
    }
}
