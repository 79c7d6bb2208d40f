/*
 * Paged filter on camera serial number that repairs bad paging instead of rejecting it.
 */
namespace VaultAPI.Dto.Filters
{
    public class CameraSerialNumberFilter : PagedFilter
    {
        public string CameraSerialNumber { get; set; }

        public bool ActiveOnly { get; set; }

        /// <summary>
        /// Any non-positive value resets both: size 0 with page 3 becomes size 10, page 1.
        /// </summary>
        protected override void AddDefaultPaging()
        {
            if (PageNumber <= 0 || PageSize <= 0)
            {
                PageSize = DefaultPageSize;
                PageNumber = DefaultPageNumber;
            }
        }
    }
}
