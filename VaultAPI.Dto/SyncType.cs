/*
 * Kind of sync action; None, value 0, is the default.
 */
namespace VaultAPI.Dto
{
    public enum SyncType
    {
        None,
        AddOrUpdate,
        Delete
    }
}
