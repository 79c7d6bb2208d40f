/*
 * Records one applied schema change: a required version of up to 50 characters, an optional script
 * name, and when it was applied.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class SchemaChange
    {
        [Key]
        public Int32 ChangeId { get; set; }

        [Required]
        [MaxLength(50)]
        public String Version { get; set; }

        [MaxLength(100)]
        public String ScriptName { get; set; }

        [Required]
        public DateTime DateApplied { get; set; }
    }
}
