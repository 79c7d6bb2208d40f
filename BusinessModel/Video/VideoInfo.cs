/*
 * Playback state of one video: which versions exist, queue status, URL, signature, clip state and
 * viewing permissions.
 */
using System;

namespace BusinessModel.Video
{
    public class VideoInfo
    {
        public bool SourceVersionExists { get; set; }

        public bool ConvertedVersionExists { get; set; }

        public bool VideoInQueue { get; set; }

        public string VideoUrl { get; set; }

        public string Duration { get; set; }

        public string ThumbnailSrc { get; set; }

        public string DigitalSignature { get; set; }
        public bool? IsClipReady { get; set; }
        public int ClipsCount { get; set; }
        public CanViewOriginalFile CanViewOriginalFile { get; set; }
        public bool CanCreateClip { get; set; }
        /// <summary>
        /// Duration is held twice, as text and as DurationTime, and nothing here keeps the two
        /// equal.
        /// </summary>
        public TimeSpan DurationTime { get; set; }
        public long? FileSize { get; set; }
    }
}
