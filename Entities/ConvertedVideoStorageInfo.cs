/*
 * Locates a file's converted video. It is keyed by the File's own id, so each file has at most one
 * such row, which names the BlobStorage, the BlobContainer and the blob file name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
    public class ConvertedVideoStorageInfo
    {
        [Key, ForeignKey("File")]
        public int FileId { get; set; }
        public virtual File File { get; set; }
        public string StorageFileName { get; set; }
        public virtual BlobStorage Storage { get; set; }
        public int StorageId { get; set; }
        public virtual BlobContainer Container { get; set; }
        public int ContainerId { get; set; }
    }
}
