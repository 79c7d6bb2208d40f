/*
 * Adds a website address to the sync task's inherited file name and client info.
 */
namespace BusinessModel.BackgroundTasks
{
    public class AdSyncTaskParameter : SyncTaskParameter
    {
        public string WebsiteAddress { get; set; }
    }
}
