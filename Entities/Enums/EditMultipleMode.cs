namespace Entities.Enums {
    /// <summary>
    /// Edit multiple dialog mode.
    /// </summary>
    public enum EditMultipleMode {
        /// <summary>
        /// files and video.
        /// </summary>
        Common = 1,

        /// <summary>
        /// Selects videos and clips.
        /// </summary>
        WithClip = 2,

        /// <summary>
        /// Selects only clips.
        /// </summary>
        OnlyClips = 3
    }
}
