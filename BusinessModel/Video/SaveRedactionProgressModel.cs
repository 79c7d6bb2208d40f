/*
 * Saves redaction progress as a video id and an opaque metadata string.
 */
namespace BusinessModel.Video
{
    public class SaveRedactionProgressModel
    {
        public int VideoId { get; set; }
        public string Metadata { get; set; }
    }
}
