/*
 * Builds FilterCriteria for searching log entries by owner, file, time span, event type and file
 * name. Five filters are always produced, and unset values become null entries. The exception is
 * the time span, whose missing bounds are replaced by extreme DateTime values so that it always
 * carries a start, an end and a flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BusinessModel.MasterLog;
using Entities;
using BusinessModel.Common;

namespace VaultAPI.Dto.Filters
{
    public class MasterLogFilter : PagedFilter
    {
        /// <summary>
        /// EventType starts null, so its filter value is null unless a caller sets it.
        /// </summary>
        public MasterLogFilter()
        {
            EventType=null;
        }
        public MasterlogEventType? EventType { get; set; }

        public string OwnerId { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }

        public int? FileId { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Text flag: only a case-insensitive "False" turns it off, so "false" sends "False", while
        /// anything else, including null or "0", sends "True".
        /// </summary>
        public string IncludeDateRange { get; set; }

        /// <summary>
        /// Returns a FilterCriteria that will be consumed by business layer
        /// </summary>
        public FilterCriteria ToFilterCriteria()
        {
            var criteria = new FilterCriteria();

            // Timestamp gets three values: start, end and the include flag. A missing StartDate
            // becomes DateTime.MinValue and a missing EndDate becomes DateTime.MaxValue less one
            // day, both formatted with the current culture. Dates the caller supplies pass through
            // exactly as given.
            var filters = new List<Filter>
            {
                new Filter
                {
                    // Column names are MasterLogFilterField member names. EventType is sent as its
                    // underlying number cast to int, not its name.
                    Metadata = new FilterMetadata
                    {
                        ColumnName = MasterLogFilterField.OwnerId.ToString()
                    },
                    Value = new List<string> { OwnerId }
                },
                new Filter
                {
                    Metadata=new FilterMetadata
                    {
                        ColumnName = MasterLogFilterField.FileId.ToString()
                    },
                    Value = new List<string> {FileId.HasValue ? FileId.ToString() : null }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = MasterLogFilterField.Timestamp.ToString()
                    },
                    Value = new List<string>
                    {
                        string.IsNullOrEmpty(StartDate) ? DateTime.MinValue.ToString(CultureInfo.CurrentCulture) : StartDate,
                        string.IsNullOrEmpty(EndDate) ? DateTime.MaxValue.AddDays(-1).ToString(CultureInfo.CurrentCulture) : EndDate,
                        (!string.Equals(IncludeDateRange, bool.FalseString, StringComparison.CurrentCultureIgnoreCase)).ToString()
                    }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = MasterLogFilterField.EventType.ToString()
                    },
                    Value = new List<string> {EventType.HasValue ? ((int)EventType.Value).ToString() : null }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = MasterLogFilterField.FileName.ToString()
                    },
                    Value = new List<string> { FileName }
                }
            };

            criteria.Filters = filters;
            return criteria;
        }
    }
}
