/*
 * Queue message pointing at one blob by URI and name, with a video id.
 */
using System;

namespace BusinessModel.Queue
{
    public class BlobInformationQueueMessage: WebJobQueueMessage
    {
        public Uri BlobUri { get; set; }
        public string BlobName { get; set; }
        public int VideoId { get; set; }
    }
}
