/*
 * Lookup row naming one BackgroundTaskStatus value. The key is not database-generated, so each
 * row's id is the enum value itself, and BackgroundTasks lists the jobs in that status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    public class BackgroundTaskStatusInfo
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public BackgroundTaskStatus TaskStatusId { get; set; }
        [Required]
        [StringLength(255)]
        public string Name { get; set; }

        [JsonIgnore]
        public virtual ICollection<BackgroundTask> BackgroundTasks { get; set; }
    }
}
