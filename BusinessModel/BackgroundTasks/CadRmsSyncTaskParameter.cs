/*
 * Sync task parameter with no members of its own beyond the inherited ones.
 */
namespace BusinessModel.BackgroundTasks
{
    public class CadRmsSyncTaskParameter : SyncTaskParameter
    {

    }
}
