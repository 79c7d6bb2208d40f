using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// File type.
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Image.
        /// </summary>
        [Display(Name = "Image")]
        Image,

        /// <summary>
        /// Movie.
        /// </summary>
        [Display(Name = "Video")]
        Video,

        /// <summary>
        /// Document.
        /// </summary>
        [Display(Name = "Document")]
        Document,

        /// <summary>
        /// Other.
        /// </summary>
        [Display(Name = "Other")]
        Other,

        /// <summary>
        /// Redacted Video
        /// </summary>
        [Display(Name = "RedactedVideo")]
        RedactedVideo,

        /// <summary>
        /// Video Clip
        /// </summary>
        [Display(Name = "Clip")]
        VideoClip,
    }
}
