/*
 * Minimal case reference holding only the id and name.
 */
namespace BusinessModel.Cases
{
    public class CaseModel
    {
        public int CaseId { get; set; }
        public string CaseName { get; set; }
    }
}
