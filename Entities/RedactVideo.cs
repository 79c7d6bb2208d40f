/*
 * Maps a redacted video to a database row. It records who made it, which File it came from, its
 * thumbnail, storage and redaction names, status, save and autosave metadata, flags and the shares
 * that point to it. Its navigation properties are virtual, the form Entity Framework uses for lazy
 * loading.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    /// <summary>
    /// Contains records with redaction videos and additional information about them.
    /// </summary>
    public class RedactVideo
    {
        /// <summary>
        /// Starts with an empty flag collection, so flags can be added to a new video without a
        /// null check.
        /// </summary>
        public RedactVideo()
        {
            VideoFlags = new Collection<RedactVideoFlag>();
        }

        [Key]
        public int VideoId { get; set; }

        public int UserId { get; set; }

        public virtual User Owner { get; set; }

        public int ParentVideoId { get; set; }

        public virtual File ParentVideo { get; set; }

        /// <summary>
        /// Names ThumbnailId as the key column for this navigation.
        /// </summary>
        [ForeignKey("ThumbnailId")]
        public virtual Image Thumbnail { get; set; }

        /// <summary>
        /// Required and non-nullable, so every redacted video must reference a thumbnail image.
        /// </summary>
        [Required]
        public int ThumbnailId { get; set; }

        public string StorageFileName { get; set; }

        public string FileExtension { get; set; }

        public string RedactionFileName { get; set; }

        public string Comments { get; set; }

        public DateTime RedactionDate { get; set; }

        public RedactionStatus RedactionStatus { get; set; }

        [JsonIgnore]
        public virtual ICollection<SharedRedactVideoLink> SharedRedactVideoLinks { get; set; }

        /// <summary>
        /// CaseId and Case are left out of JSON, and a null CaseId means the video is tied to no
        /// case.
        /// </summary>
        [JsonIgnore]
        public int? CaseId { get; set; }

        [JsonIgnore]
        public virtual Case Case { get; set; }

        public DateTime? LastUseDate { get; set; }

        public int? LastUserId { get; set; }

        public virtual User LastUser { get; set; }

        /// <summary>
        /// Two separate optional metadata references are kept, one for an explicit save and one for
        /// autosave.
        /// </summary>
        public int? SaveMetadataId { get; set; }

        public virtual SaveMetadata SaveMetadata { get; set; }

        public int? AutosaveMetadataId { get; set; }

        public virtual SaveMetadata AutoSaveMetadata { get; set; }

        public virtual ICollection<RedactVideoFlag> VideoFlags { get; set; }

        /// <summary>
        /// Nullable, so an unknown size is kept apart from a size of zero.
        /// </summary>
        public long? FileSize { get; set; }

        public virtual RedactedVideoStorageInfo StorageInfo { get; set; }
    }
}
