/*
 * Codes for why a request was rejected; BadRequest is value 0, the default.
 */
namespace VaultAPI.Dto
{
    public enum BadRequestCodes {
        BadRequest,
        PasswordExpired,
        CameraUnassigned,
        TwoFactorRequired,
        TwoFactorAuthFailed,
        TwoFactorCodeSent,
        AccountLocked,
        NoAccessToVrt
    }
}
