/*
 * Columns a master log list can be sorted by.
 */
namespace BusinessModel.MasterLog
{
    public enum MasterLogSortingField
    {
        UserName,
        Date,
        Action,
        Unit,
    }
}
