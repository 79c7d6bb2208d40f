/*
 * One selectable file row, with its redacted id, dates, owner and duration;
 * CopyMultipleFilesRequestModel carries a list of these.
 */
using Entities;
using System;

namespace BusinessModel.Video
{
    public class IntermediateFileModel
    {
        public int FileId { get; set; }
        public int RedactVideoId { get; set; }
        public FileType FileType { get; set; }
        public DateTime UploadDate { get; set; }
        public bool IsRedacted { get; set; }
        public string CategoryName { get; set; }
        public DateTime RecordedDate { get; set; }
        public string OwnerName { get; set; }
        public TimeSpan Duration { get; set; }
        public string CameraFileName { get; set; }
        /// <summary>
        /// IsClipReady, ParentFileType and FileSize are nullable, so each may be unknown.
        /// </summary>
        public bool? IsClipReady { get; set; }
        public FileType? ParentFileType { get; set; }
        public long? FileSize { get; set; }
    }
}
