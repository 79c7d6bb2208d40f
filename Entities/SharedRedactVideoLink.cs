/*
 * Attaches a shared link to a redacted video. It is keyed one-to-one by the SharedLink id, and
 * VideoId points to the RedactVideo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    /// <summary>
    /// Link to a shared redact video.
    /// </summary>
    public class SharedRedactVideoLink
    {
        [Key, ForeignKey("SharedLink")]
        public int SharedLinkId { get; set; }

        public virtual SharedLink SharedLink { get; set; }

        public int VideoId { get; set; }

        public virtual RedactVideo Video { get; set; }
    }
}
