/*
 * Columns a camera list can be sorted by.
 */
namespace BusinessModel.Camera
{
    public enum CameraSortingField
    {
        SerialNumber,
        UserName,
        LastDownload,
        Status,
        Unit,
    }
}
