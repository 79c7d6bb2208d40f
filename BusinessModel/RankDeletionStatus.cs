/*
 * Outcome of deleting a rank; None is the default zero value.
 */
namespace BusinessModel
{
    public enum RankDeletionStatus
    {
        None,
        Deleted,
        ContainsUsers,
    }
}
