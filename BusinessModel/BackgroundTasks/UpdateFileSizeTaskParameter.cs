/*
 * Background task parameter with a storage id that may be left null.
 */
namespace BusinessModel.BackgroundTasks
{
    public class UpdateFileSizeTaskParameter : BackgroundTaskParameter
    {
        public int? StorageId { get; set; } 
    }
}
