/*
 * Groups redacted videos under their ParentRedactVideoModel.
 */
using System.Collections.Generic;

namespace BusinessModel.Video
{
    public class RedactVideoListModel
    {
        public ParentRedactVideoModel Video { get; set; }
        public List<RedactVideoModel> RedactVideos { get; set; }
    }
}
