/*
 * One report number attached to a File; a file may have many, and each must have a name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
    public class FileReportNumber
    {
        [Key]
        public int ReportNumberId { get; set; }
        [ForeignKey(nameof(File))]
        public int FileId { get; set; }
        [Required]
        public string ReportNumberName { get; set; }

        public virtual File File { get; set; }
    }
}
