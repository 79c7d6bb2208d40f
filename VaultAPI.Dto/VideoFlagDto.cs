/*
 * A flag on a video: its id, a long TimeSpan value and a summary.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VaultAPI.Dto
{
    public class VideoFlagDto
    {
        public int FlagId { get; set; }

        public long TimeSpan { get; set; }

        public string Summary { get; set; }
    }
}
