/*
 * Names one video for a multiple copy by its id, camera file name and type.
 */
using Entities;

namespace BusinessModel.Video
{
    public class MultipleCopyVideoModel
    {
        public int VideoId { get; set; }
        public string CameraFileName { get; set; }
        public FileType FileType { get; set; }
    }
}
