/*
 * Display row for one camera's history: serial number, assignment and last download dates as raw
 * and formatted strings, a video count, camera id and a deletion flag.
 */
namespace BusinessModel.Camera
{
    public class CameraHistoryItem
    {
        public string SerialNumber { get; set; }
        public string AssignedDateStr { get; set; }
        public string AssignedDateFormattedStr { get; set; }
        public int VideosCount { get; set; }
        public string LastDownloadDateStr { get; set; }
        public string LastDownloadDateFormattedStr { get; set; }
        public string CameraId { get; set; }
        public bool IsDeleted { get; set; }
    }
}
