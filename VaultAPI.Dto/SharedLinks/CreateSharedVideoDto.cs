/*
 * Request to share a file: which file, its type, when the link expires, why, an optional comment
 * and the permission granted; only Purpose is required by annotation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Entities;

namespace VaultAPI.Dto.SharedLinks
{
    public class CreateSharedVideoDto
    {
        public int VideoId { get; set; }

        public FileType FileType { get; set; }

        public DateTime ExpirationDate { get; set; }

        [Required] public string Purpose { get; set; }

        public string Comment { get; set; }

        public SharedLinkPermissions Permission { get; set; }
    }
}
