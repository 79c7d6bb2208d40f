/*
 * Queue message naming one stored file by type, storage name and displayed name, plus an email
 * address.
 */
using Entities;

namespace BusinessModel.Queue
{
    public class CopyFilesWithSha512QueueMessage : WebJobQueueMessage
    {
        public FileType FileType { get; set; }
        public string StorageFileName { get; set; }
        public string DisplayedFileName { get; set; }
        public string Email { get; set; }
    }
}
