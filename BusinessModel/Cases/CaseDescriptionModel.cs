/*
 * Short case summary: id, name, status, summary, optional incident date and the officer's name,
 * custom id and rank name, without numbers, notes or tags.
 */
using System;
using Entities;

namespace BusinessModel.Cases
{
    public class CaseDescriptionModel
    {
        public int CaseId { get; set; }
        public string CaseName { get; set; }
        public CaseStatus Status { get; set; }
        public string Summary { get; set; }
        public DateTime? IncidentDate { get; set; }
        public string OfficerName { get; set; }
        public string OfficerCustomId { get; set; }
        public string RankName { get; set; }
    }
}
