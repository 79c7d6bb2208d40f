/*
 * Group columns a filter can target, by ids or name.
 */
namespace BusinessModel.Group
{
    public enum GroupFilterField
    {
        GroupIds,
        GroupName,
    }
}
