/*
 * Maps a share of cases or evidence, with an owner, an expiry, a token and a target chosen by link
 * type. SharedWith builds a display string for the target from the navigation properties, so User
 * or Group must be loaded for internal links. Validate reports a past expiry and a missing target,
 * and it throws for a link type it does not handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Entities.Helpers;

namespace Entities
{
    /// <summary>
    /// Represents a link that allows sharing access to cases or evidence.
    /// </summary>
    public class SharedLink : IValidatableObject
    {
        [Key]
        public int SharedLinkId { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        public string Purpose { get; set; }

        public string Comment { get; set; }

        public SharedLinkPermissions Permission { get; set; }

        public SharedLinkTypes SharedLinkType { get; set; }

        public bool ShouldSend { get; set; }

        public int OwnerId { get; set; }

        public virtual User Owner { get; set; }

        public int? UserId { get; set; }

        public virtual User User { get; set; }

        public int? GroupId { get; set; }

        public virtual Group Group { get; set; }

        public string Email { get; set; }

        public Guid Token { get; set; }

        /// <summary>
        /// Not stored; it is worked out again on each read.
        /// </summary>
        [NotMapped]
        public string SharedWith
        {
            get
            {
                try
                {
                    string sharedWith = string.Empty;
                    switch (SharedLinkType)
                    {
                        case SharedLinkTypes.Internal:
                            // An internal link shows the user's name with rank and custom id when
                            // User is set, and otherwise the group name with a "(Group)" suffix;
                            // if both are null, reading Group throws.
                            sharedWith = User != null ? FormatHelper.FormatFullUserNameWithRankFromUser(User) : Group.GroupName + " (Group)";
                            break;
                        case SharedLinkTypes.External:
                            sharedWith = Email;
                            break;
                        case SharedLinkTypes.Url:
                            sharedWith = String.Empty;
                            break;
                    }

                    // Turns a null Email on an external link into an empty string.
                    return sharedWith ?? string.Empty;
                }
                catch (NullReferenceException ex)
                {
                    // Rethrows with the link id added, so the failing row can be found; the
                    // original exception is kept as the inner one.
                    throw new NullReferenceException(string.Format("The User property is null for the SharedLink id = '{0}'", SharedLinkId), ex);
                }
            }
        }

        public bool AllowExportAuditLog { get; set; }

        // Server-side validation
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Compared with UtcNow, so ExpirationDate is expected in UTC, and a date exactly equal
            // to now already fails.
            if (ExpirationDate <= DateTime.UtcNow)
            {
                yield return new ValidationResult("The ExpirationDate field value is less the current date",
                                                  new[] { "ExpirationDate" });
            }

            switch (SharedLinkType)
            {
                case SharedLinkTypes.Internal:
                    // Either a user or a group is enough; only both being null is an error.
                    if (!UserId.HasValue && !GroupId.HasValue)
                    {
                        yield return new ValidationResult("The UserId and GroupId fields is null for an internal link",
                                                          new[] { "UserId", "GroupId" });
                    }
                    break;
                case SharedLinkTypes.External:
                    // Null and empty both fail, but whitespace passes.
                    if (string.IsNullOrEmpty(Email))
                    {
                        yield return new ValidationResult("The Email field is empty for an external link", new[] { "Email" });
                    }
                    break;
                // Url links need no target.
                case SharedLinkTypes.Url:
                    break;
                default:
                    // Because Validate is an iterator, this throws only when enumeration reaches
                    // it, after any expiry error has already been yielded.
                    throw new NotImplementedException();
            }
        }
    }
}
