/*
 * Queue message for copying one case's files, with an optional user id, an email, and a list of
 * unready file ids.
 */
using System.Collections.Generic;

namespace BusinessModel.Queue
{
    public class CopyCaseFilesQueueMessage: WebJobQueueMessage
    {
        public int CaseId { get; set; }
        public int? UserId { get; set; }
        public string UserEmail { get; set; }
        public List<int> UnreadyCaseFileIds { get; set; }
    }
}
