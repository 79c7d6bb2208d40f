/*
 * Attaches a shared link to a file. Its primary key is also the foreign key to SharedLink, so it
 * extends that link one-to-one.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    /// <summary>
    /// Link to a shared file.
    /// </summary>
    public class SharedFileLink
    {
        [Key, ForeignKey("SharedLink")]
        public int SharedLinkId { get; set; }

        public virtual SharedLink SharedLink { get; set; }

        public int FileId { get; set; }

        public virtual File File { get; set; }
    }
}
