/*
 * String flag values "1" and "0", used for OfficerFilter's active-only filter.
 */
namespace VaultAPI.Dto.Filters
{
    public class FilterConstants
    {
        public const string True = "1";
        public const string False = "0";
    }
}
