/*
 * Full view of one video file: owner, case, names, dates, retention, classification, signature,
 * location, tags, flags, log records, processing state and evidence unit; SharedFileLinkModel
 * carries it.
 */
using Entities;
using System;
using System.Collections.Generic;

namespace BusinessModel.Video
{
    public class VideoModel
    {
        public int VideoId { get; set; }

        /// <summary>
        /// Both the User entity and UserId are kept, and nothing here ties them together.
        /// </summary>
        public Entities.User User { get; set; }

        public int UserId { get; set; }

        public int? CaseId { get; set; }

        public string CaseName { get; set; }

        public string CameraFileName { get; set; }

        public string StorageFileName { get; set; }

        public string CameraSerialNumber { get; set; }

        public string Duration { get; set; }

        /// <summary>
        /// RecordDate and UploadDate are required, while ExpireDate, RetentionOverride and
        /// IncidentDate may be null.
        /// </summary>
        public DateTime RecordDate { get; set; }

        public DateTime UploadDate { get; set; }

        public DateTime? ExpireDate { get; set; }

        public DateTime? RetentionOverride { get; set; }

        /// <summary>
        /// ReportNumbers lists FileReportNumber entities while ReportNumber holds one string;
        /// neither is derived from the other.
        /// </summary>
        public List<FileReportNumber> ReportNumbers { get; set; }

        public string ReportNumber { get; set; }

        public string EventNumber { get; set; }

        public string CategoryName { get; set; }

        public int? CategoryId { get; set; }

        /// <summary>
        /// No expiry is computed here from RetentionPeriod, NeverDelete or RetentionOverride;
        /// ExpireDate is set directly.
        /// </summary>
        public int RetentionPeriod { get; set; }

        public bool NeverDelete { get; set; }

        public bool LockDownVideo { get; set; }

        public string Comment { get; set; }

        public string Thumbnail { get; set; }

        public string MimeType { get; set; }

        public string DigitalSignature { get; set; }

        /// <summary>
        /// Nullable, so a signature can be marked valid or invalid, or left unset.
        /// </summary>
        public bool? SignatureValid { get; set; }

        public bool? IsClipReady { get; set; }

        public DateTime? IncidentDate { get; set; }

        /// <summary>
        /// ParentFileId and ParentFileType are both nullable and set independently.
        /// </summary>
        public int? ParentFileId { get; set; }

        public VideoLocation VideoLocation { get; set; }
        public List<Tag> Tags { get; set; }

        public int? RedactVideoId { get; set; }

        public bool CanDownload { get; set; }

        public bool CanOpenCase { get; set; }

        public bool AllowExportAuditLog { get; set; }

        public List<VideoFlag> VideoFlags { get; set; }
        public List<Masterlog> MasterlogRecords { get; set; }
        public FileType FileType { get; set; }

        public string FileExtension { get; set; }

        public long? FileSize { get; set; }
        public VideoProcessingStatus ProcessingStatus { get; set; }
        public FileType? ParentFileType { get; set; }
        public int ProcessingAttempts { get; set; }
        public string CameraPublicKey { get; set; }
        public string SignatureHash { get; set; }
        public string EvidenceUnitName { get; set; }

        public int? EvidenceUnitId { get; set; }
    }
}
