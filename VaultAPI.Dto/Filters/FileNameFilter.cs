/*
 * Builds a two-filter FilterCriteria for looking up files by name on behalf of one user.
 */
using System.Collections.Generic;
using BusinessModel.Video;
using BusinessModel.Common;

namespace VaultAPI.Dto.Filters
{
    public class FileNameFilter : PagedFilter
    {
        public string FileName { get; set; }

        /// <summary>
        /// An int, so when it is not bound it is 0, and the filter sends "0" rather than null.
        /// </summary>
        public int CurrentUserId { get; set; }

        /// <summary>
        /// Reuses the FileFilterField column names, so the values land in the same columns as
        /// FileFilter's FileName and CurrentUserId. A null FileName gives a one-entry list holding
        /// null.
        /// </summary>
        public FilterCriteria ToFilterCriteria()
        {
            return new FilterCriteria
            {
                Filters = new List<Filter>
                {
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
                            ColumnName = FileFilterField.CurrentUserId.ToString()
                        },
                        Value = new List<string>
                        {
                            CurrentUserId.ToString()
                        }
                    }
                }
            };
        }
    }
}
