using BusinessModel.Video;

namespace BusinessModel.SharedLinks
{
    /// <summary>
    /// Share of a redacted video.
    /// </summary>
    public class SharedRedactVideoLinkModel : SharedLinkModel
    {
        public RedactVideoModel Video { get; set; }
    }
}
