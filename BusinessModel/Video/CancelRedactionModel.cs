/*
 * Draft and manual-video flags plus a thumbnail for a cancelled redaction.
 */
namespace BusinessModel.Video
{
    public class CancelRedactionModel
    {
        public bool IsManualVideoExist { get; set; }

        public bool IsDraft { get; set; }
        public string ThumbnailSrc { get; set; }
    }
}
