/*
 * Video listing shapes. VideoDto carries URL, MIME type, signature validity and a non-null
 * FileType; LightweightVideoDto is a list row adding owner, case, signature and retention details;
 * FilesDto adds FileType to that row; PagedFilesDto wraps a list of them with a count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BusinessModel.Video;
using Entities;

namespace VaultAPI.Dto.Videos
{
    public class VideoDto
    {
        public int VideoId { get; set; }

        /// <summary>
        /// Dates are strings, so their format is fixed by whoever fills the DTO, not by this type.
        /// </summary>
        public string RecordDate { get; set; }

        public string UploadDate { get; set; }

        public string CameraFileName { get; set; }

        public string StorageFileName { get; set; }

        public int UserId { get; set; }

        public bool RecordOnCamera { get; set; }

        /// <summary>
        /// Nullable ids such as case, category and evidence unit can be absent, unlike VideoId and
        /// UserId.
        /// </summary>
        public int? CaseId { get; set; }

        /// <summary>
        /// Both a list of report numbers and a single ReportNumber string are carried; nothing here
        /// keeps them in step.
        /// </summary>
        public System.Collections.Generic.List<FileReportNumberDto> ReportNumbers { get; set; }

        public string ReportNumber { get; set; }

        public string EventNumber { get; set; }

        public string CameraSerialNumber { get; set; }

        public string Comment { get; set; }

        public bool NeverDelete { get; set; }

        public bool LockDownVideo { get; set; }

        public string Thumbnail { get; set; }

        public string MimeType { get; set; }

        public string Duration { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryName { get; set; }

        public string IncidentDate { get; set; }

        public bool SignatureValid { get; set; }

        public System.Collections.Generic.List<VaultAPI.Dto.TagDto> Tags { get; set; }

        public string VideoUrl { get; set; }

        public IList<VaultAPI.Dto.VideoFlagDto> Flags { get; set; }

        /// <summary>
        /// Non-nullable, while ParentFileType below is nullable.
        /// </summary>
        public FileType FileType { get; set; }

        public string RetentionOverride { get; set; }

        public FileType? ParentFileType { get; set; }

        public VideoStatus VideoStatus { get; set; }

        public int? EvidenceUnitId { get; set; }

        public string EvidenceUnitName { get; set; }
    }

    /// <summary>
    /// Has no FileType of its own; FilesDto adds one.
    /// </summary>
    public class LightweightVideoDto
    {
        public int VideoId { get; set; }

        public string RecordDate { get; set; }

        public string UploadDate { get; set; }

        public string CameraFileName { get; set; }

        public string StorageFileName { get; set; }

        public int UserId { get; set; }

        public string CustomUserId { get; set; }

        public bool RecordOnCamera { get; set; }

        public int? CaseId { get; set; }

        public System.Collections.Generic.List<FileReportNumberDto> ReportNumbers { get; set; }

        public string ReportNumber { get; set; }

        public string EventNumber { get; set; }

        public string CameraSerialNumber { get; set; }

        public string Comment { get; set; }

        public bool NeverDelete { get; set; }

        public bool LockDownVideo { get; set; }

        public string Thumbnail { get; set; }

        public string Duration { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryName { get; set; }

        public string IncidentDate { get; set; }

        public string UserName { get; set; }

        public string UserRankName { get; set; }

        public string CaseName { get; set; }

        /// <summary>
        /// The signature itself travels as text here, whereas VideoDto carries only the
        /// SignatureValid flag.
        /// </summary>
        public string DigitalSignature { get; set; }

        public int? RedactVideoId { get; set; }

        /// <summary>
        /// Uses the entity type directly, whereas EditVideoDto takes a VideoLocationDto.
        /// </summary>
        public Entities.VideoLocation VideoLocation { get; set; }

        public IList<VaultAPI.Dto.TagDto> Tags { get; set; }

        public IList<VaultAPI.Dto.VideoFlagDto> Flags { get; set; }
        
        public string FileExtension { get; set; }

        public string RetentionOverride { get; set; }

        /// <summary>
        /// A plain int here, while RetentionOverride is a string.
        /// </summary>
        public int RetentionPeriod { get; set; }

        public VideoStatus VideoStatus { get; set; }

        public FileType? ParentFileType { get; set; }

        public int? EvidenceUnitId { get; set; }

        public string EvidenceUnitName { get; set; }
    }

    /// <summary>
    /// Adds a non-null FileType to the list row.
    /// </summary>
    public class FilesDto : LightweightVideoDto
    {
        public FileType FileType { get; set; }
    }

    public class PagedFilesDto
    {
        public List<FilesDto> Videos { get; set; }

        /// <summary>
        /// Stored apart from Videos, so it can exceed Videos.Count when Videos holds only one page.
        /// </summary>
        public int TotalItemsCount { get; set; }
    }
}
