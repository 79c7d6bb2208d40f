/*
 * One redacted video: its parent id, owner, file names, dates, optional case, permission flags,
 * flags list and draft state.
 */
using Entities;
using System;
using System.Collections.Generic;

namespace BusinessModel.Video
{
    public class RedactVideoModel
    {
        public int VideoId { get; set; }
        public int ParentVideoId { get; set; }
        public int UserId { get; set; }
        public string StorageFileName { get; set; }
        public string RedactionFileName { get; set; }
        public string Comments { get; set; }
        public DateTime RedactionDate { get; set; }
        /// <summary>
        /// Nullable, while RedactionDate is required.
        /// </summary>
        public DateTime? LastSaveTime { get; set; }
        public string ThumbnailSrc { get; set; }
        public string Duration { get; set; }
        public int? CaseId { get; set; }
        public string CaseName { get; set; }
        public bool CanOpenCase { get; set; }
        public bool CanEditVideo { get; set; }
        public List<RedactVideoFlag> Flags { get; set; }
        public bool IsDraft { get; set; }

        /// <summary>
        /// The same RedactVideoSASModel pair that ContinueRedactionProgressModel carries.
        /// </summary>
        public RedactVideoSASModel SourceSAS { get; set; }
        public RedactVideoSASModel DestinationSAS { get; set; }
    }
}
