/*
 * Minimal case entry holding only its id and name.
 */
namespace VaultAPI.Dto.Cases
{
    public class LightweightCasesDto
    {
        public int CaseId { get; set; }
        public string CaseName { get; set; }
    }
}
