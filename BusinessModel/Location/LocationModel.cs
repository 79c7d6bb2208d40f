/*
 * Location id and name plus an edit-mode flag.
 */
namespace BusinessModel.Location
{
    public class LocationModel
    {
        public int LocationId { get; set; }
        public string LocationName { get; set; }
        public bool IsEditMode { get; set; }
    }
}
