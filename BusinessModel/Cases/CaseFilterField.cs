/*
 * Case columns a filter can target; plain and WithTime date ranges are separate members, so each
 * range form has its own column name.
 */
namespace BusinessModel.Cases
{   
    public enum CaseFilterField
    {
        CaseId,
        UserId,
        Status,
        Number,
        Name,
        Summary,
        Comment,
        CreationDateRange,
        DateFrom,
        DateTo,
        ReportNumber,
        CurrentUserId,
        IncidentDateRange,
        CreationDateRangeWithTime,
        IncidentDateRangeWithTime,
        TagIds,
        EventNumber,
        SharedLink,
        LocationUserId,
        Supervisor,
        SharedToken,
    }
}
