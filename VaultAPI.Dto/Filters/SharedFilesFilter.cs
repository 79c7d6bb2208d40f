/*
 * Paged filter for shared files that must name exactly one of a file id or a redacted video id.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VaultAPI.Dto.Filters
{
    public class SharedFilesFilter : PagedFilter, IValidatableObject
    {
        public int FileId { get; set; } = 0;

        public int RedactVideoId { get; set; } = 0;

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // XOR of the zero checks: exactly one non-zero id passes, while both zero or both set
            // yields the error.
            if (FileId == 0 ^ RedactVideoId == 0)
            {
                yield break;
            }

            yield return new ValidationResult("Either FileId or RedactVideoId must be supplied",
                new[] { nameof(FileId), nameof(RedactVideoId) });
        }
    }
}
