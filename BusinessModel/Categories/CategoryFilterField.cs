/*
 * Category columns a filter can target: current user id or name.
 */
namespace BusinessModel.Categories
{
    public enum CategoryFilterField
    {
        CurrentUserId,
        Name,
    }
}
