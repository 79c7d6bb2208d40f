/*
 * Converts query-string values for a file search into the FilterCriteria the business layer
 * consumes, and sets paging defaults. Fourteen filters are built every time, whether set or not.
 * The recorded and upload date ranges, the file type and the camera serial numbers are appended
 * only when supplied, and SkipClips is always appended, with a default. Column names come from
 * FileFilterField member names. Values are strings, produced directly or through the inherited
 * QueryParameterToArray and QueryParametersToDateTimeRange helpers.
 */
using System.Collections.Generic;
using BusinessModel.Common;
using BusinessModel.Video;

namespace VaultAPI.Dto.Filters
{
    /// <summary>
    /// Unlike CaseFilter, it overrides AddDefaultPaging and provides no sort criteria.
    /// </summary>
    public class FileFilter : PagedFilter
    {
        /// <summary>
        /// Both ends of each range are raw strings; a range filter is added when at least one of
        /// its ends is non-empty.
        /// </summary>
        public string RecordDateFrom { get; set; }
        public string RecordDateTo { get; set; }
        public string UploadDateFrom { get; set; }
        public string UploadDateTo { get; set; }
        /// <summary>
        /// Id lists are strings handed to QueryParameterToArray; UserIds feeds the OfficerIds
        /// column.
        /// </summary>
        public string CaseIds { get; set; }
        public string UserIds { get; set; }
        public string CategoryIds { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Goes through QueryParameterToArray with false as the second argument, rather than as one
        /// value the way CaseFilter sends its report number.
        /// </summary>
        public string ReportNumber { get; set; }
        public string CurrentUserId { get; set; }
        public string FileIds { get; set; }
        public string FileName { get; set; }
        public string EventNumber { get; set; }
        public string LocationIds { get; set; }
        public string TagIds { get; set; }
        public string SharedLink { get; set; }
        /// <summary>
        /// Lockdown and NeverDelete are text passed through unchanged as single values; nothing
        /// here checks their form.
        /// </summary>
        public string Lockdown { get; set; }
        public string NeverDelete { get; set; }
        /// <summary>
        /// Numeric file type, kept only when it matches a member of FilterFileType; any other
        /// number is dropped with no error.
        /// </summary>
        public int? FileType { get; set; }
        /// <summary>
        /// Null is read as true when the SkipClips filter is built.
        /// </summary>
        public bool? SkipClips { get; set; }
        /// <summary>
        /// Passed with false as the second argument to QueryParameterToArray, and only when
        /// non-empty.
        /// </summary>
        public string CamerasSerialNumbers { get; set; }

        /// <summary>
        /// Returns a FilterCriteria that will be consumed by business layer
        /// </summary>
        public FilterCriteria ToFilterCriteria()
        {
            // The fixed part is fourteen filters, always sent in this order. A null property gives
            // a value list with one null entry; for example, Comment = null gives [null].
            var filters = new List<Filter>
            {
                new Filter
                {
                    // ColumnName is the FileFilterField member name as text, for example
                    // "CaseIds".
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.CaseIds.ToString()
                    },
                    Value = QueryParameterToArray(CaseIds)
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.OfficerIds.ToString()
                    },
                    Value = QueryParameterToArray(UserIds)
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.CategoryIds.ToString()
                    },
                    Value = QueryParameterToArray(CategoryIds)
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.Comment.ToString()
                    },
                    Value = new List<string>
                    {
                       Comment
                    }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.CurrentUserId.ToString()
                    },
                    Value = new List<string>
                    {
                       CurrentUserId
                    }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.FileIds.ToString()
                    },
                    Value = QueryParameterToArray(FileIds, false)
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.ReportNumber.ToString()
                    },
                    Value = QueryParameterToArray(ReportNumber, false)
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.FileName.ToString()
                    },
                    Value = new List<string>
                    {
                        FileName
                    }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.LocationIds.ToString()
                    },
                    Value = QueryParameterToArray(LocationIds)
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.TagIds.ToString()
                    },
                    Value = QueryParameterToArray(TagIds)
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.EventNumber.ToString()
                    },
                    Value = new List<string>
                    {
                        EventNumber
                    }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.SharedLink.ToString()
                    },
                    Value = new List<string>
                    {
                        SharedLink
                    }
                },
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.Lockdown.ToString()
                    },
                    Value = new List<string>
                    {
                        Lockdown
                    }
                }
                ,
                new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.NeverDelete.ToString()
                    },
                    Value = new List<string>
                    {
                        NeverDelete
                    }
                }
            };

            // Either bound alone is enough. With RecordDateFrom set and RecordDateTo null, the
            // range is still added and null is passed as the upper end. With both null or empty,
            // the column is left out entirely.
            if (!string.IsNullOrEmpty(RecordDateFrom) || !string.IsNullOrEmpty(RecordDateTo))
            {
                filters.Add(new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.RecordedDateRange.ToString()
                    },
                    Value = QueryParametersToDateTimeRange(RecordDateFrom, RecordDateTo)
                });
            }

            // Same rule as the recorded range, applied to upload dates.
            if (!string.IsNullOrEmpty(UploadDateFrom) || !string.IsNullOrEmpty(UploadDateTo))
            {
                filters.Add(new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.UploadDateRange.ToString()
                    },
                    Value = QueryParametersToDateTimeRange(UploadDateFrom, UploadDateTo)
                });
            }

            // Enum.IsDefined on the int checks that some FilterFileType member has exactly this
            // numeric value, so any number without a matching member is skipped rather than
            // rejected.
            if (FileType.HasValue && System.Enum.IsDefined(typeof(FilterFileType), FileType.Value))
            {
                // The value is the number as text, for example FileType = 2 gives "2", not the
                // member name.
                filters.Add(new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.FileType.ToString()
                    },
                    Value = new List<string>
                    {
                        FileType.Value.ToString()
                    }
                });
            }

            // Always added: a null SkipClips becomes true, so the value is "True" unless the
            // caller sends false, which gives "False".
            filters.Add(new Filter
            {
                Metadata = new FilterMetadata
                {
                    ColumnName = FileFilterField.SkipClips.ToString()
                },
                Value = new List<string>
                {
                    (SkipClips ?? true).ToString()
                }
            });

            // Skipped for null or empty text, unlike the fixed filters above, so no CameraSerialNo
            // column is sent in that case.
            if (!string.IsNullOrEmpty(CamerasSerialNumbers))
            {
                filters.Add(new Filter
                {
                    Metadata = new FilterMetadata
                    {
                        ColumnName = FileFilterField.CameraSerialNo.ToString()
                    },
                    Value = QueryParameterToArray(CamerasSerialNumbers, false)
                });
            }

            return new FilterCriteria
            {
                Filters = filters
            };
        }

        /// <summary>
        /// Keeps the caller's paging only when both PageNumber and PageSize are positive; otherwise
        /// both are reset together.
        /// </summary>
        protected override void AddDefaultPaging()
        {
            // Example: PageNumber = 3 with PageSize = 0 fails this check, so the size is replaced
            // by DefaultPageSize and page 3 is also replaced by DefaultPageNumber.
            if (PageNumber > 0 && PageSize > 0) return;

            PageSize = DefaultPageSize;
            PageNumber = DefaultPageNumber;
        }
    }
}
