/*
 * Reasons a file commit can fail; Unknown is the default.
 */
namespace VaultAPI.Dto.Videos
{
    public enum FileCommitErrorStatus
    {
        Unknown,
        UnitIsNotFound
    }
}
