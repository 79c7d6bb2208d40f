/*
 * Maps a named tag, with collections of the files and cases it is attached to.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class Tag
    {
        [Key]
        public int TagId { get; set; }

        public string TagName { get; set; }

        public virtual ICollection<File> Files { get; set; }

        public virtual ICollection<Case> Cases { get; set; }
    }
}
