/*
 * Shared link whose target is a full VideoModel.
 */
using BusinessModel.Video;

namespace BusinessModel.SharedLinks
{
    public class SharedFileLinkModel : SharedLinkModel
    {
        public VideoModel Video { get; set; }
    }
}
