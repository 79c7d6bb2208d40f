namespace Entities
{
    /// <summary>
    /// The video output resolution options.
    /// </summary>
    public enum VideoResolution
    {
        /// <summary>
        /// HD video.
        /// </summary>
        HD = 1,

        /// <summary>
        /// SD video.
        /// </summary>
        SD = 2
    }
}
