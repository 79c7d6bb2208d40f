/*
 * Draft flag, thumbnail and URL for one redacted video.
 */
namespace BusinessModel.Video
{
    public class RedactVideoInfoModel
    {
        public bool IsDraftVideo { get; set; }
        public string ThumbnailSrc { get; set; }
        public string VideoUrl { get; set; }
    }
}
