/*
 * Database row for a case owned by one User, holding its status, dates, identifying numbers and
 * notes. It links to the case's files, tags, shared links and redacted videos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
    public class Case
	{
        [Key]
        public int CaseId { get; set; }
        /// <summary>
        /// In JSON this key is written and read under the name UserId, not OwnerId.
        /// </summary>
        [JsonProperty(PropertyName = "UserId")]
        public int OwnerId { get; set; } // FK: Users
        [JsonIgnore]
        public virtual User Owner { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? IncidentDate { get; set; }
        public CaseStatus Status { get; set; }
        public string CaseName { get; set; }
        public string Summary { get; set; }
        public string ReportNumber { get; set; }
        public string EventNumber { get; set; }
        public string CaseNotes { get; set; }
        /// <summary>
        /// The collections below are left out of JSON, so a serialized case carries only its own
        /// fields.
        /// </summary>
        [JsonIgnore]
        public virtual ICollection<File> Files { get; set; }
        [JsonIgnore]
        public virtual ICollection<Tag> Tags { get; set; }
        [JsonIgnore]
        public virtual ICollection<SharedCaseLink> SharedCaseLinks { get; set;}
        [JsonIgnore]
        public virtual ICollection<RedactVideo> RedactVideos { get; set; }
    }
}
