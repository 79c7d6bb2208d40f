/*
 * Share-link DTOs built on the create-share request. A base adds the audit-log export switch, the
 * create variant adds recipients, a redacted-video id and self-validation, and the listing variant
 * adds link id, type, recipient and email.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Entities;
using VaultAPI.Dto.Users;

namespace VaultAPI.Dto.SharedLinks
{
    public abstract class BaseSharedFileDto : CreateSharedVideoDto
    {
        public bool AllowExportAuditLog { get; set; }
    }

    public class CreateSharedFileDto : BaseSharedFileDto, IValidatableObject
    {
        public int RedactVideoId { get; set; }

        public IList<int> UserIds { get; set; }

        public IList<int> GroupIds { get; set; }

        /// <summary>
        /// Reports every failed rule rather than stopping at the first, so one request can yield up
        /// to three results.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (UserIds?.Any() != true && GroupIds?.Any() != true)
            {
                yield return new ValidationResult("No UserId or GroupId was supplied",
                    new[] {nameof(UserIds), nameof(GroupIds)});
            }

            // Compared with DateTime.UtcNow, so the value is read as UTC; a time equal to now is
            // rejected too.
            if (ExpirationDate <= DateTime.UtcNow)
            {
                yield return new ValidationResult("The ExpirationDate field value is less the current date",
                    new[] {nameof(ExpirationDate)});
            }

            // Exactly one of VideoId and RedactVideoId must be non-zero; both zero or both set
            // fails.
            if (!(VideoId == 0 ^ RedactVideoId == 0))
            {
                yield return new ValidationResult("Either FileId or RedactVideoId must be supplied",
                    new[] {nameof(VideoId), nameof(RedactVideoId)});
            }
        }
    }

    public class SharedFileDto : BaseSharedFileDto
    {
        public int SharedLinkId { get; set; }

        public SharedLinkTypes SharedLinkType { get; set; }

        public LightweightUserOrGroupDto User { get; set; }

        public string Email { get; set; }
    }
}
