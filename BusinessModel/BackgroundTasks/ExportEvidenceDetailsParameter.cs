/*
 * Background task parameter for an evidence details export, holding recipient email,
 * file-splitting flag, time zone id and filter criteria.
 */
using BusinessModel.Common;
using Entities;

namespace BusinessModel.BackgroundTasks
{
    public class ExportEvidenceDetailsParameter : BackgroundTaskParameter
    {
        public string RecipientEmail { get; set; }
        public bool SplitFiles { get; set; }
        public string TimezoneId { get; set; }

        public FilterCriteria FilterCriteria { get; set; }
    }
}
