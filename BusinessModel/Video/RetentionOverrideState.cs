/*
 * Retention override mode: off at 0, override, or never delete.
 */
namespace BusinessModel.Video
{
    public enum RetentionOverrideState
    {
        Off = 0,
        Override,
        NeverDelete,
    }
}
