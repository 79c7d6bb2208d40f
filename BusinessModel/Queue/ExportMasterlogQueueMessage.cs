/*
 * Queue message for a masterlog export, carrying user id and email, filter and sort criteria, and
 * a ShouldSplit flag.
 */
using BusinessModel.Common;

namespace BusinessModel.Queue
{
    public class ExportMasterlogQueueMessage : WebJobQueueMessage
    {
        public int UserId { get; set; }
        public string UserEmail { get; set; }

        public FilterCriteria FilterCriteria { get; set; }
        public SortCriteria SortCriteria { get; set; }
        public bool ShouldSplit { get; set; }
    }
}
