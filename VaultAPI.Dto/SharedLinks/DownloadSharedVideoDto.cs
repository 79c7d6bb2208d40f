/*
 * A ResultDto, so success by default, that carries a video URL.
 */
namespace VaultAPI.Dto.SharedLinks
{
    public class DownloadSharedVideoDto : ResultDto
    {
        public string VideoUrl { get; set; }
    }
}
