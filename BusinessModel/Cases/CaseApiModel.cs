/*
 * Flat case view with the case id, name, report and event numbers, the owning user's id, custom
 * id, name and rank names, status, summary and notes, and dates, with tags carried as full Tag
 * entities.
 */
using System;
using System.Collections.Generic;
using Entities;

namespace BusinessModel.Cases
{
    public class CaseApiModel
    {
        public int CaseId { get; set; }
        public string CaseName { get; set; }
        public string ReportNumber { get; set; }
        public string EventNumber { get; set; }
        public int UserId { get; set; }
        public string UserCustomId { get; set; }
        public string UserName { get; set; }
        public string UserRankName { get; set; }
        public string UserAbbreviatedRankName { get; set; }
        public CaseStatus Status { get; set; }
        public string Summary { get; set; }
        public string CaseNotes { get; set; }
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// Nullable, so a case can carry no incident date while CreationDate is always set.
        /// </summary>
        public DateTime? IncidentDate { get; set; }

        public List<Tag> Tags { get; set; }
    }
}
