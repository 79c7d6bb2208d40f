/*
 * Builds and copies FilterCriteria, where each Filter pairs a column name in FilterMetadata with a
 * list of string values. AddFilter appends to the criteria it is given and returns that same
 * object, so calls chain; the firmware and enqueue helpers are built on it and pass a null
 * criteria through as null. CreateIncludeClipsMasterlogFilter makes a one-value filter holding the
 * text True, which AddIncludeClipsMasterlogFilter appends, and Clone rebuilds every Filter and
 * value list so the copy can be edited apart from the source.
 */
using BusinessModel.Location;
using BusinessModel.MultiDock;
using Entities;
using System.Collections.Generic;
using System.Linq;

namespace BusinessModel.Common
{
    public static class FilterExtensions
    {
        public static FilterCriteria AddFilter(this FilterCriteria filterCriteria, string columnName, params string[] values)
        {
            // Filters starts null on a new FilterCriteria, so the list is created on first use.
            if (filterCriteria.Filters == null)
            {
                filterCriteria.Filters = new List<Filter>();
            }
            var filter = new Filter
            {
                Metadata = new FilterMetadata
                {
                    ColumnName = columnName,
                },
                Value = values != null ? values.ToList() : null,
            };

            filterCriteria.Filters.Add(filter);

            return filterCriteria;
        }

        public static FilterCriteria AddFirmwareStatusFilter(this FilterCriteria filterCriteria, MultiDockFirmwareStatus firmwareStatus)
        {
            if (filterCriteria != null)
            {
                // The status is stored as its numeric value in text, so a member with value 3
                // becomes "3".
                filterCriteria.AddFilter(MultiDockFilterField.FirmwareStatus.ToString(), ((int)firmwareStatus).ToString());
            }

            return filterCriteria;
        }

        /// <summary>
        /// Adds a second filter that only matches docks in the Green (ready) status. Both filters are added
        /// to the same criteria object, which is returned; a null input gives null.
        /// </summary>
        public static FilterCriteria AddEnqueueUpdateFilter(this FilterCriteria filterCriteria, MultiDockFirmwareStatus firmwareStatus)
        {
            var newFilterCriteria = filterCriteria.AddFirmwareStatusFilter(firmwareStatus);
            if (newFilterCriteria == null)
            {
                return null;
            }

            return newFilterCriteria.AddFilter(MultiDockFilterField.Status.ToString(), ((int)MultiDockStatus.Green).ToString());
        }

        public static Filter CreateIncludeClipsMasterlogFilter()
        {
            return new Filter
            {
                Metadata = new FilterMetadata
                {
                    ColumnName = MasterLog.MasterLogFilterField.IncludeClips.ToString(),
                },
                Value = new List<string>
                {
                    bool.TrueString
                }
            };
        }

        public static void AddIncludeClipsMasterlogFilter(this FilterCriteria filterCriteria)
        {
            // Filters must already exist here; unlike AddFilter this does not create the list.
            filterCriteria.Filters.Add(CreateIncludeClipsMasterlogFilter());
        }

        public static FilterCriteria Clone(this FilterCriteria filterCriteria)
        {
            // A null Filters list stays null, a null Value becomes an empty list, and each filter
            // needs non-null Metadata.
            return new FilterCriteria
            {
                Filters = filterCriteria.Filters?.Select(x => new Filter
                    {
                        Metadata = new FilterMetadata
                        {
                            ColumnName = x.Metadata.ColumnName,
                        },
                        Value = new List<string>(x.Value ?? Enumerable.Empty<string>()),
                    }).ToList(),
            };
        }
    }

    public class Filter
    {
        public Filter(string columnName, string value)
        {
            Metadata = new FilterMetadata
            {
                ColumnName = columnName,
            };
            Value = new List<string>
            {
                value
            };
        }

        public Filter(string columnName, IList<string> values)
        {
            Metadata = new FilterMetadata
            {
                ColumnName = columnName,
            };
            // Keeps the caller's list rather than copying it, so later changes to that list show
            // in this filter.
            Value = values;
        }

        public Filter()
        { }

        public FilterMetadata Metadata { get; set; }

        public IList<string> Value { get; set; }
    }

    public class FilterMetadata
    {
        public string ColumnName { get; set; }
    }
}
