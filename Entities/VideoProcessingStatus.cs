using System;

namespace Entities
{
    /// <summary>
    /// Video processing status
    /// </summary>
    [Flags]
    public enum VideoProcessingStatus
    {
        /// <summary>
        /// Submitted but not yet picked by the worker
        /// </summary>
        Submitted = 0,

        /// <summary>
        /// Conversion is in progress
        /// </summary>
        Processing = 1,

        /// <summary>
        /// Web ready video is ready
        /// but thumbnail not yet generated
        /// </summary>
        VideoReady = 2,

        /// <summary>
        /// Thumbnail is ready
        /// </summary>
        ThumbnailReady = 4,

        /// <summary>
        /// Videos and thumbanil are ready
        /// </summary>
        VideoConverted = 10,

        /// <summary>
        /// Video and thumbnail are ready
        /// and use redirection prop is set to 1
        /// </summary>
        ConversionSkipped = 18, //if use redirection is on

        /// <summary>
        /// Error occurred during conversion.
        /// </summary>
        Error = int.MinValue
    }
}
