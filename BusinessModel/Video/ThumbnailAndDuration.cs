/*
 * Pairs a thumbnail Image entity with a duration held as text.
 */
using Entities;

namespace BusinessModel.Video
{
    public class ThumbnailAndDuration
    {
        public Image Thumbnail { get; set; }
        public string Duration { get; set; }
    }
}
