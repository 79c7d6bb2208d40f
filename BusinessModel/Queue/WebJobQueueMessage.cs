/*
 * Base of nine queue messages here, each of which carries the tenant's Guid.
 */
using System;

namespace BusinessModel.Queue
{
    public class WebJobQueueMessage
    {
        public Guid TenantGuid { get; set; }
    }
}
