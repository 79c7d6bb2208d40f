/*
 * Paged filter selecting one case's files; CaseId is 0 when unset.
 */
namespace VaultAPI.Dto.Filters
{
    public class CaseFileFilter : PagedFilter
    {
        public int CaseId { get; set; }
    }
}
