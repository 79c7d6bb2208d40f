/*
 * Result describing a shared file for playback: which versions exist, its URL, name, duration,
 * type, thumbnail and token, and whether it is still queued.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Entities;

namespace VaultAPI.Dto.SharedLinks
{
    public class SharedVideoInfoDto : ResultDto
    {
        public bool SourceVersionExists { get; set; }

        public bool ConvertedVersionExists { get; set; }

        public string VideoUrl { get; set; }

        /// <summary>
        /// Duration is text, so its format is set by whoever fills the DTO.
        /// </summary>
        public string Duration { get; set; }

        public string VideoName { get; set; }

        public bool VideoInQueue { get; set; }

        public FileType FileType { get; set; }

        public Guid Token { get; set; }

        public Base64EncodedImageDto Thumbnail { get; set; }

        public int VideoId { get; set; }

        public FileType? ParentFileType { get; set; }
    }
}
