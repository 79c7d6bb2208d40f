/*
 * Edit request for a video's case, category, evidence unit, retention, comment, report and event
 * numbers, location, tags and flags, plus small location and result types. Length limits come from
 * annotations, and the retention rule is derived from two fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BusinessModel;
using Entities;
using Newtonsoft.Json;

namespace VaultAPI.Dto.Videos
{
    public class EditVideoDto
    {
        public FileType FileType { get; set; }

        public int VideoId { get; set; }
        public int? CaseId { get; set; }
        public int? CategoryId { get; set; }
        public int? EvidenceUnitId { get; set; }

        public bool NeverDelete { get; set; }

        public bool LockDownVideo { get; set; }

        /// <summary>
        /// Messages fill {0} with the field name and {1} with the limit, e.g. 'The field
        /// ReportNumber should be up to 32 characters long'.
        /// </summary>
        [MaxLength(4000, ErrorMessage = "The field {0} should be up to {1} characters long")]
        public string Comment { get; set; }

        public bool RecordOnCamera { get; set; }

        public System.Collections.Generic.List<FileReportNumberDto> ReportNumbers { get; set; }

        [MaxLength(32, ErrorMessage = "The field {0} should be up to {1} characters long")]
        public string ReportNumber { get; set; }

        [MaxLength(32, ErrorMessage = "The field {0} should be up to {1} characters long")]
        public string EventNumber { get; set; }

        /// <summary>
        /// Nullable date; null passes straight into RetentionPeriod together with NeverDelete.
        /// </summary>
        public DateTime? RetentionOverride { get; set; }

        public Int32? UserId { get; set; }

        public VideoLocationDto VideoLocation { get; set; }

        public System.Collections.Generic.List<VaultAPI.Dto.TagDto> Tags { get; set; }

        public System.Collections.Generic.List<VaultAPI.Dto.VideoFlagDto> VideoFlags { get; set; }

        /// <summary>
        /// Built anew on each read from NeverDelete and RetentionOverride; JsonIgnore keeps it out
        /// of Newtonsoft.Json output and input.
        /// </summary>
        [JsonIgnore]
        public Entities.RetentionPeriod RetentionPeriod => new Entities.RetentionPeriod(NeverDelete, RetentionOverride);
    }

    public class VideoLocationDto
    {
        public int VideoLocationId { get; set; }
        /// <summary>
        /// Coordinates are nullable, so a location can hold an address without them.
        /// </summary>
        public double? Longitude { get; set; }
        public double? Latitude { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string ZipCode { get; set; }
    }

    /// <summary>
    /// A ResultDto, so success by default, carrying a video id.
    /// </summary>
    public class SuccessVideoResult : ResultDto
    {
        public int VideoId { get; set; }
    }

    public class LocationsDto
    {
        public string LocationName { get; set; }

        public int LocationId { get; set; }
    }
}
