/*
 * Queue message for an all-videos report: the filter, a recipient email and a SplitFiles flag.
 */
using BusinessModel.Common;

namespace BusinessModel.Queue
{
    public class ExportAllVideosReportQueueMessage : WebJobQueueMessage
    {
        public string UserEmail { get; set; }
        public FilterCriteria FilterCriteria { get; set; }
        public bool SplitFiles { get; set; }
    }
}
