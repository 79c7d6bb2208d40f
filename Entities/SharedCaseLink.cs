/*
 * Attaches a shared link to a case. Its primary key is also the foreign key to SharedLink, so it
 * extends that link one-to-one.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    /// <summary>
    /// Link to a shared case.
    /// </summary>
    public class SharedCaseLink
    {
        [Key, ForeignKey("SharedLink")]
        public int SharedLinkId { get; set; }

        public virtual SharedLink SharedLink { get; set; }

        public int CaseId { get; set; }

        public virtual Case Case { get; set; }
    }
}
