/*
 * Says where a File is stored. It is keyed by the file's id, so a file has at most one row, which
 * points to a BlobStorage and a BlobContainer.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    public class FileStorageInfo
    {
        [Key, ForeignKey("File")]
        public int FileId { get; set; }
        public virtual File File { get; set; }

        public virtual BlobStorage Storage { get; set; }
        public int StorageId { get; set; }
        public virtual BlobContainer Container { get; set; }
        public int ContainerId { get; set; }
    }
}
