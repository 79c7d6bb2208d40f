/*
 * Queue message naming one background task by id, plus the inherited tenant.
 */
using Entities;
using System.Collections.Generic;

namespace BusinessModel.Queue
{
    public class BackgroundTaskQueueMessage: WebJobQueueMessage
    {
        public int TaskId { get; set; }
    }
}
