/*
 * Columns a case list can be sorted by.
 */
namespace BusinessModel.Cases
{
    public enum CaseSortingField
    {
        IncidentData,
        CreateData,
        CaseNumber,
        UserName,
        CaseId,
    }
}
