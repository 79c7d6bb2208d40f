/*
 * Batches one notification template for many email addresses, with a send-attempt counter.
 */
using System.Collections.Generic;

namespace BusinessModel.Queue
{
    public class NotificationsBatchQueueMessage: WebJobQueueMessage
    {
        public List<string> Emails { get; set; }
        
        public NotificationTemplate Notification { get; set;}

        public int AttemptToSend { get; set; }
    }

    public class NotificationTemplate
    {
        /// <summary>
        /// Typed as object, so any shape fits and nothing is checked here.
        /// </summary>
        public object Placeholders { get; set; }

        public int Type { get; set; }

        public string Subject { get; set; }
    }
}
