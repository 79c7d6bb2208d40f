/*
 * Locates a redacted video's blob. It is keyed by the RedactVideo's id, so each video has one row
 * at most, naming its BlobStorage and BlobContainer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
    public class RedactedVideoStorageInfo
    {
        [Key, ForeignKey(nameof(Video))]
        public int VideoId { get; set; }
        public virtual RedactVideo Video { get; set; }
        public virtual BlobStorage Storage { get; set; }
        public int StorageId { get; set; }
        public virtual BlobContainer Container { get; set; }
        public int ContainerId { get; set; }
    }
}
