/*
 * Case row shaped for CSV output, where officer details stand in for the user id, notes are named
 * Comments, and tags, redacted videos and files are carried only as name lists.
 */
using System;
using System.Collections.Generic;
using Entities;

namespace BusinessModel.Cases
{
    public class CaseCsvModel
    {
        public int CaseId { get; set; }
        public string CaseName { get; set; }
        public string ReportNumber { get; set; }
        public string EventNumber { get; set; }
        public string OfficerCustomId { get; set; }
        public string OfficerName { get; set; }
        public string RankName { get; set; }
        public CaseStatus Status { get; set; }
        public string Summary { get; set; }
        public string Comments { get; set; }
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// Nullable, so a row can have no incident date while CreationDate is always set.
        /// </summary>
        public DateTime? IncidentDate { get; set; }

        public List<string> TagNames { get; set; }
        public List<string> RedactedVideoNames { get; set; }
        public List<string> FileNames { get; set; }
    }
}
