/*
 * Extends ResultDto with the ID of the affected case.
 */
namespace VaultAPI.Dto.Cases
{
    public class SuccessCaseResult : ResultDto
    {
        public int CaseId { get; set; }
    }
}
