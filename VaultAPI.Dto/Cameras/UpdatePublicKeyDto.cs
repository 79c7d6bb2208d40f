/*
 * Pairs a camera serial number with a public key, and model validation requires both.
 */
using System.ComponentModel.DataAnnotations;

namespace VaultAPI.Dto.Cameras
{
    public class UpdatePublicKeyDto
    {
        [Required]
        public string SerialNumber { get; set; }

        [Required]
        public string PublicKey { get; set; }
    }
}
