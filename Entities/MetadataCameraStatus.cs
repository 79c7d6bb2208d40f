/*
 * Lookup row pairing a CameraStatus value with a display name, referenced by
 * Camera.CameraStatusId.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class MetadataCameraStatus
    {
        [Key]
        public int CameraStatusId   { get; set; }
        public CameraStatus CameraStatus { get; set; }
        public string CameraStatusName { get; set; }
    }
}
