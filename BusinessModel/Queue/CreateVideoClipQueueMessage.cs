/*
 * Queue message with a file id and float Seek and Duration values; no range is enforced here.
 */
namespace BusinessModel.Queue
{
    public class CreateVideoClipQueueMessage: WebJobQueueMessage
    {
        public int FileId { get; set; }
        public float Seek { get; set; }
        public float Duration { get; set; }
    }
}
