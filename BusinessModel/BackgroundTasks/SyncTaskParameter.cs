/*
 * Background task parameter that adds a file name; base of AdSyncTaskParameter and
 * CadRmsSyncTaskParameter.
 */
namespace BusinessModel.BackgroundTasks
{
    public class SyncTaskParameter : BackgroundTaskParameter
    {
        public string FileName { get; set; }
    }
}
