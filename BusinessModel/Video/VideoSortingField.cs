/*
 * Columns a video list can be sorted by.
 */
namespace BusinessModel.Video
{
    public enum VideoSortingField
    {
        RecordDate,
        UploadDate,
        Duration,
        User,
        Category,
        FileType,
        FileExtension,
    }
}
