/*
 * Turns query-string values for a case search into the business layer's FilterCriteria and a fixed
 * SortCriteria. Each filter pairs a column name, taken from a CaseFilterField member's name, with
 * a list of string values. Text fields are wrapped as single values, id lists go through the
 * inherited QueryParameterToArray helper, and each from/to date pair goes through
 * QueryParametersToDateTimeRange. Callers bind the properties first, then call ToFilterCriteria
 * and ToSortCriteria; neither method changes the object.
 */
using System.Collections.Generic;
using BusinessModel.Cases;
using BusinessModel.Common;

namespace VaultAPI.Dto.Filters
{
    /// <summary>
    /// Every property is a string, so dates and ids arrive unparsed; this class does no parsing or
    /// validation of them.
    /// </summary>
    public class CaseFilter : PagedFilter
    {
        public string Name { get; set; }
        public string Comment { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// Sent as one plain value, not split, so text holding several ids reaches the
        /// CurrentUserId filter as a single entry.
        /// </summary>
        public string CurrentUserId { get; set; }
        public string ReportNumber { get; set; }
        public string EventNumber { get; set; }
        /// <summary>
        /// Date bounds stay as raw strings and are combined pairwise by
        /// QueryParametersToDateTimeRange; nothing here requires either end to be set.
        /// </summary>
        public string CreationDateFrom { get; set; }
        public string CreationDateTo { get; set; }
        public string IncidentDateFrom { get; set; }
        public string IncidentDateTo { get; set; }
        /// <summary>
        /// Comma-separated list, split by QueryParameterToArray rather than passed as one value.
        /// </summary>
        public string StatusIds { get; set; }
        /// <summary>
        /// Feeds the singular CaseId column, as UserIds feeds UserId and StatusIds feeds Status.
        /// </summary>
        public string CaseIds { get; set; }
        public string UserIds { get; set; }
        public string TagIds { get; set; }
        /// <summary>
        /// Passed as one value, unlike the id lists above.
        /// </summary>
        public string SharedLink { get; set; }

        /// <summary>
        /// Always returns all thirteen filters in a fixed order, whether or not a property was set.
        /// A property left null still yields a filter whose value list holds one null entry. For
        /// example, Name = null gives Value = [null] rather than an empty list, so every column is
        /// present in every result.
        /// </summary>
        public FilterCriteria ToFilterCriteria()
        {
            return new FilterCriteria
            {
                Filters = new List<Filter>
                {
                    new Filter
                    {
                        // ColumnName is the enum member's name through ToString, for example
                        // "Name", so renaming a CaseFilterField member changes the text sent.
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.Name.ToString()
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
                            ColumnName = CaseFilterField.ReportNumber.ToString()
                        },
                        Value = new List<string>()
                        {
                            ReportNumber
                        }
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.Summary.ToString()
                        },
                        Value = new List<string>()
                        {
                            Summary
                        }
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.Comment.ToString()
                        },
                        Value = new List<string>()
                        {
                            Comment
                        }
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.CurrentUserId.ToString()
                        },
                        Value = new List<string>()
                        {
                            CurrentUserId
                        }
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.CreationDateRange.ToString()
                        },
                        Value = QueryParametersToDateTimeRange(CreationDateFrom, CreationDateTo)
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.IncidentDateRange.ToString()
                        },
                        Value = QueryParametersToDateTimeRange(IncidentDateFrom, IncidentDateTo)
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.Status.ToString()
                        },
                        Value = QueryParameterToArray(StatusIds)
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.CaseId.ToString()
                        },
                        Value = QueryParameterToArray(CaseIds)
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.UserId.ToString()
                        },
                        Value = QueryParameterToArray(UserIds)
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.TagIds.ToString()
                        },
                        Value = QueryParameterToArray(TagIds)
                    },
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.EventNumber.ToString()
                        },
                        Value = new List<string>()
                        {
                            EventNumber
                        }
                    },  
                    new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = CaseFilterField.SharedLink.ToString()
                        },
                        Value = new List<string>()
                        {
                            SharedLink
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Ignores all of the filter's properties; the result is always CaseId ascending.
        /// </summary>
        public SortCriteria ToSortCriteria()
        {
            return new SortCriteria
            {
                ColumnName = CaseSortingField.CaseId.ToString(),
                IsAsc = true,
            };
        }
    }
}
