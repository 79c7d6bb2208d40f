/*
 * Thumbnail request parameters; through BaseFilter, VideoId is always serialized and null sizes
 * are omitted.
 */
namespace VaultAPI.Dto.Filters
{
    public class ThumbnailFilter : BaseFilter
    {
        public int VideoId { get; set; }

        public int? RedactionVideoId { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }
    }
}
