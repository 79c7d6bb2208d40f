/*
 * Pairs a report number's id with its name; validation rejects a missing name or one over 32
 * characters.
 */
using System.ComponentModel.DataAnnotations;

namespace VaultAPI.Dto
{
    public class FileReportNumberDto
    {
        public int ReportNumberId { get; set; }

        [Required(ErrorMessage = "Report number name can not be null or empty")]
        [MaxLength(32, ErrorMessage = "The field {0} should be up to {1} characters long")]
        public string ReportNumberName { get; set; }
    }
}
