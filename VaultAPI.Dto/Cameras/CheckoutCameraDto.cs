using Entities;

namespace VaultAPI.Dto.Cameras
{
    /// <summary>
    /// VideoResolution and Mute are value types, so a request that leaves them out still binds
    /// their default values.
    /// </summary>
    public class CheckoutCameraDto
    {
        /// <summary>
        /// Camera serial number, required to identify camera to check-out
        /// </summary>
        public string          SerialNo        { get; set; }
        /// <summary>
        /// Public key, will be assign to camera after check-out
        /// </summary>
        public string          PublicKey       { get; set; }
        /// <summary>
        /// Checkout password which will be required to check-in camera
        /// </summary>
        public string          Password        { get; set; }
        /// <summary>
        /// Video resolution, optional
        /// </summary>
        public VideoResolution VideoResolution { get; set; }
        /// <summary>
        /// Mute video and audio in device playback
        /// </summary>
        public bool            Mute            { get; set; }
        /// <summary>
        /// Check-out purpose information, optional
        /// </summary>
        public string          Purpose         { get; set; }
    }
}
