/*
 * Tag columns a filter can target: ids or name.
 */
namespace BusinessModel.Tags
{
    public enum TagFilterField
    {
        TagIds,
        TagName,
    }
}
