/*
 * Base64 image text with its MIME type, and a result wrapping one as a thumbnail.
 */
namespace VaultAPI.Dto.SharedLinks
{
    public class Base64EncodedImageDto
    {
        public string Image { get; set; }

        public string MimeType { get; set; }
    }

    public class SharedVideoThumbnailDto : ResultDto
    {
        public Base64EncodedImageDto Thumbnail { get; set; }
    }
}
