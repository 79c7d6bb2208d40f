/*
 * Paged filter with one report number; it builds no criteria itself.
 */
using BusinessModel.Cases;
using BusinessModel.Common;

namespace VaultAPI.Dto.Filters
{
    public class ReportNumberFilter : PagedFilter
    {
        public string ReportNumber { get; set; }
    }
}
