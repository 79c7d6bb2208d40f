/*
 * The parent file of a redaction list: its id, type, camera name and storage name.
 */
using Entities;

namespace BusinessModel.Video
{
    public class ParentRedactVideoModel
    {
        public int FileId { get; set; }
        public FileType FileType { get; set; }
        public string CameraFileName { get; set; }
        public string StorageFileName { get; set; }
    }
}
