/*
 * A deleted file in the trash can, with its owner and rank, purpose, thumbnail, category and
 * retention period, type, storage name and processing status.
 */
using Entities;
using System;

namespace BusinessModel.Video
{
    public class TrashCanItemModel
    {
        public int FileId { get; set; }

        public string FileName { get; set; }

        public DateTime DeletedOn { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        public string RankName { get; set; }

        public string CustomOwnerId { get; set; }

        public string Purpose { get; set; }

        public string ThumbnailSrc { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// An int with no unit shown; nothing here derives a date from it.
        /// </summary>
        public int CategoryRetentionPeriod { get; set; }
        public FileType FileType { get; set; }
        public string StorageFileName { get; set; }
        public VideoProcessingStatus ProcessingStatus { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
