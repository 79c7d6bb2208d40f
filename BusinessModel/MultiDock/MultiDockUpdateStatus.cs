/*
 * Update state of a multi-dock, with Unknown as the default zero value.
 */
namespace BusinessModel.MultiDock
{
    public enum MultiDockUpdateStatus
    {
        Unknown,

        Updating,

        NotUpdating,
    }
}
