/*
 * Holds paging, filter and skip criteria plus a paged result wrapper. PageCriteria pages are
 * numbered from 1; GetPageCount rounds up, and CalculatePagingCriteriasForToList splits one page
 * across two lists read back to back, giving a start offset and count for each, all zero when
 * paging is unset or both lists are empty.
 */
using System.Collections.Generic;

namespace BusinessModel.Common
{
    public class SkipCriteria
    {
        public int AmountOfElements { get; set; }
    }

    public class FilterCriteria
    {
        public IList<Filter> Filters { get; set; }
    }

    public class PageCriteria
    {

        public int PageNumber { get; set; }
        public int PageSize { get; set; }

        /// <summary>
        /// Ceiling division: 25 items at page size 10 gives 2 + 1 = 3 pages, and a page size of
        /// zero yields 0 instead of dividing by zero.
        /// </summary>
        public int GetPageCount(int itemCount)
        {
            if (PageSize == 0)
            {
                return 0;
            }
            return itemCount / PageSize + (itemCount % PageSize > 0 ? 1 : 0);
        }
        #region GetPageCounts

        public void CalculatePagingCriteriasForToList(int firstItemCount, int secondItemCount, out int firstStartItem,
            out int firstPageSize, out int secondStartItem,
            out int secondPageSize)
        {

            firstStartItem = 0;
            firstPageSize = 0;
            secondStartItem = 0;
            secondPageSize = 0;

            if (PageSize == 0 || PageNumber == 0 || (firstItemCount == 0 && secondItemCount == 0)) return;

            //first Item Collection

            var startItem = (PageNumber - 1) * PageSize;

            if (firstItemCount > 0)
            {
                if (startItem < firstItemCount)
                {
                    firstStartItem = startItem;
                    // Trims the last page of the first list: page 3 of size 10 over 25 items
                    // starts at 20 and takes 25 - 20 = 5.
                    firstPageSize = startItem + PageSize > firstItemCount ? firstItemCount - startItem : PageSize;
                }
            }

            //second Item Collection

            if (secondItemCount > 0)
            {
                // The page lies wholly in the second list, so its offset is shifted back by the
                // first count. For example, page 4 with 25 first items starts at item 30 overall,
                // which is item 5 of the second list. A page past the end of both lists is empty.
                if (firstPageSize == 0)
                {
                    secondStartItem = startItem - firstItemCount;
                    secondPageSize = secondStartItem + PageSize > secondItemCount
                        ? System.Math.Max(0, secondItemCount - secondStartItem)
                        : PageSize;
                    return;
                }
                // The page straddles both lists, so the second list is read from its start for the
                // remaining slots: 5 first items on a 10-item page need 5 more, capped at the
                // second list's count.
                if (firstPageSize < PageSize)
                {
                    secondStartItem = 0;
                    var itemsNeeded = PageSize - firstPageSize;
                    secondPageSize = secondStartItem + itemsNeeded > secondItemCount
                        ? secondItemCount - secondStartItem
                        : itemsNeeded;
                }

            }

        }
        #endregion

    }

    public class PagedCollection<T>
    {
        public IEnumerable<T> CollectionPage { get; set; }
        public int TotalItems { get; set; }
    }
}
