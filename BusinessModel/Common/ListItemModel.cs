/*
 * Id and display value pair for a list entry.
 */
namespace BusinessModel.Common
{
    public class ListItemModel
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }
}
