/*
 * Small result shapes: a share link, a video URL, a FileSas string with a success flag, and a file
 * size with a success flag.
 */
namespace VaultAPI.Dto.Videos
{
    public class ShareLinkResult
    {
        public string ShareLink { get; set; }
    }

    public class VideoUrlResult
    {
        public string VideoUrl { get; set; }
    }

    public class FileSasResult
    {
        public string FileSas { get; set; }

        public bool Result { get; set; }
    }

    public class FileSizeResult
    {
        public long Size { get; set; }

        public bool Result { get; set; }
    }


}
