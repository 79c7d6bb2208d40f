/*
 * Minimal file view in which IsRedactVideo and IsDeleted are computed from FileType and Status on
 * each read, so they never disagree with them.
 */
using Entities;

namespace BusinessModel.Files
{
    public class LightweightFile
    {
        public int FileId { get; set; }

        public FileStatus Status { get; set; }

        public FileType FileType { get; set; }

        public bool IsRedactVideo => FileType == FileType.RedactedVideo;

        public bool IsDraft { get; set; }
        public bool IsDeleted => Status == FileStatus.Deleted;
    }
}
