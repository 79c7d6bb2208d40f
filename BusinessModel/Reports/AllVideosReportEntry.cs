/*
 * One row of the all-videos report, holding a video's details, owner, classification, retention
 * and sharing.
 */
using System;
using System.Collections.Generic;

namespace BusinessModel.Reports
{
    public class AllVideosReportEntry
    {
        public int EvidenceId { get; set; }
        public string FileName { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UploadDate { get; set; }
        public string CameraSerialNumber { get; set; }
        public string RankName { get; set; }
        public string User { get; set; }
        public string Unit { get; set; }
        public string UserRole { get; set; }
        public string Id { get; set; }
        public string EvidenceUnit { get; set; }
        public string DigitalSignature { get; set; }
        /// <summary>
        /// Tags, ReportNumbers, VideoFlags and SharedWith are string sequences, so one entry can
        /// hold several of each or none.
        /// </summary>
        public IEnumerable<string> Tags { get; set; }
        public string MapLocation { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Duration is a TimeSpan and both dates are non-nullable, while DeleteDate is held as
        /// text.
        /// </summary>
        public TimeSpan Duration { get; set; }
        public string Category { get; set; }
        public IEnumerable<string> ReportNumbers { get; set; }
        public string EventNumber { get; set; }
        public string CaseNumber { get; set; }
        public bool LockdownVideo { get; set; }
        public string DeleteDate { get; set; }
        public IEnumerable<string> VideoFlags { get; set; }
        public IEnumerable<string> SharedWith { get; set; }
        public bool Status { get; set; }
    }
}
