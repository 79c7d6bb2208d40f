/*
 * Names of the camera columns a filter can target.
 */
namespace BusinessModel.Camera
{
    public enum CameraFilterField
    {
        OwnerId,
        SerialNo,
        LastDownload,
        LocationUserId,
        Supervisor,
        CurrentUserId,
        Status,
        CameraId,
    }
}
