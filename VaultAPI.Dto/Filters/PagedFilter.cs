/*
 * ToPageCriteria lets a subclass fill default paging, then requires page number and size to be
 * both positive or both unset, and then copies them into a PageCriteria. Protected helpers turn a
 * comma list into checked strings and two date strings into a range with open ends filled in.
 */
using BusinessModel.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VaultAPI.Dto.Filters
{
    public abstract class PagedFilter : BaseFilter
    {
        private const string PaginationException = "'{0}' parameter has wrong value. The value should be greater than 0.";
        private const string DateTimeException = "Wrong DateTime format in parameter '{0}'";

        protected const int DefaultPageSize = 10;
        protected const int DefaultPageNumber = 1;

        public int PageNumber { get; set; }
        public int PageSize { get; set; }

        /// <summary>
        /// Does nothing here, so without an override both-unset values reach PageCriteria
        /// unchanged.
        /// </summary>
        protected virtual void AddDefaultPaging()
        {
        }

        /// <summary>
        /// A mix throws naming the bad field: size 20 with page 0 names PageNumber, while size 0
        /// with page 0 passes.
        /// </summary>
        private void ValidatePaging()
        {
            if (PageSize > 0 && PageNumber <= 0)
            {
                throw new Exception(string.Format(PaginationException, nameof(PageNumber)));
            }

            if (PageNumber > 0 && PageSize <= 0)
            {
                throw new Exception(string.Format(PaginationException, nameof(PageSize)));
            }
        }

        public PageCriteria ToPageCriteria()
        {
            // Defaults run first so an override can repair values that validation would reject.
            AddDefaultPaging();
            ValidatePaging();

            return new PageCriteria
            {
                PageNumber = PageNumber,
                PageSize = PageSize
            };
        }

        /// <summary>
        /// No trimming or blank removal, and null input returns null. With integer checking, '1,x'
        /// throws and '1,2' returns both items.
        /// </summary>
        protected List<string> QueryParameterToArray(string queryParameter, bool isIntegerArray = true)
        {
            var queryParameterItems = queryParameter?.Split(',').ToList();
            if (isIntegerArray && queryParameterItems != null)
            {
                int number;
                if (queryParameterItems.Any(item => !int.TryParse(item, out number)))
                {
                    throw new Exception("Failed to parse integer array from filter.");
                }
            }

            return queryParameterItems;
        }

        protected List<string> QueryParametersToDateTimeRange(string dateFrom, string dateTo)
        {
            DateTime parsedDate;
            // Only parsability is checked; the caller's original strings are returned, not
            // re-formatted dates.
            if (!string.IsNullOrEmpty(dateFrom) && !DateTime.TryParse(dateFrom, out parsedDate))
            {
                throw new ArgumentException(string.Format(DateTimeException, "DateFrom"), "dateFrom");
            }

            if (!string.IsNullOrEmpty(dateTo) && !DateTime.TryParse(dateTo, out parsedDate))
            {
                throw new ArgumentException(string.Format(DateTimeException, "DateTo"), "dateTo");
            }
            
            var range = new List<string>();
            range.Add(string.IsNullOrEmpty(dateFrom) ? DateTime.MinValue.ToString() : dateFrom);
            // An open upper end becomes one day before DateTime.MaxValue, formatted with the
            // current culture like the lower end.
            range.Add(string.IsNullOrEmpty(dateTo) ? DateTime.MaxValue.AddDays(-1).ToString() : dateTo);
            return range;
        }
    }
}
