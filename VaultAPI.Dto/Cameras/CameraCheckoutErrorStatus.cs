/*
 * Reasons a camera checkout can fail; Unknown is value 0, the default.
 */
namespace VaultAPI.Dto.Cameras
{
    public enum CameraCheckoutErrorStatus {
        Unknown,
        PermissionDenied,
        WrongCameraStatus,
        EmptyPurpose,
        EmptyCamera, 
        EmptySerialNumber,
        TooLongPurpose
    }
}
