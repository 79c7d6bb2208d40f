/*
 * Sync outcomes, keeping a disabled sync apart from an error.
 */
namespace VaultAPI.Dto
{
    public enum SyncResult
    {
        Ok,
        Error,
        SyncDisabled
    }
}
