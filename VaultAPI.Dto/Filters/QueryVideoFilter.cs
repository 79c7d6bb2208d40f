/*
 * Identifies a video by camera serial number and digital signature; both are required.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;

namespace VaultAPI.Dto.Filters
{
    public class QueryVideoFilter
    {
        [Required]
        public string CameraSerialNumber { get; set; }

        [Required]
        public string DigitalSignature { get; set; }
    }
}
