/*
 * Column to sort by and direction; IsAsc may be null, leaving direction unset.
 */
namespace BusinessModel.Common
{
    public class SortCriteria
    {
        public string ColumnName { get; set; }
        public bool? IsAsc { get; set; }
    }
}
