/*
 * Outcome of deleting a unit; Deleted is the default zero value.
 */
namespace BusinessModel.Unit
{
    public enum UnitDeletionStatus
    {
        Deleted,
        ContainsRelatedUsersAndFiles,
    }
}
