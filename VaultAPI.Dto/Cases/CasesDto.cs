/*
 * Flattened view of one case, combining the case's own fields with its owner's name and rank, its
 * status name and its tags. The creation and incident dates are carried as preformatted strings,
 * not DateTime values.
 */
using System.Collections.Generic;

namespace VaultAPI.Dto.Cases
{
    public class CasesDto
    {
        public int CaseId { get; set; }
        public int UserId { get; set; }
        public string CustomUserId { get; set; }
        public int CaseStatusId { get; set; }
        public string CreationDate { get; set; }
        public string IncidentDate { get; set; }
        public string CaseName { get; set; }
        public string Summary { get; set; }
        public string ReportNumber { get; set; }
        public string CaseNotes { get; set; }
        public string UserName { get; set; }
        public string UserRankName { get; set; }
        public string StatusName { get; set; }
        public string EventNumber { get; set; }
        public IList<TagDto> Tags { get; set; }
    }
}
