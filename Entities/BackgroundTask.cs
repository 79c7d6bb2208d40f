/*
 * Database row for a queued background job. Its type and status are enum values that also key the
 * BackgroundTaskTypeInfo and BackgroundTaskStatusInfo lookup rows, and the job's input travels as
 * a single Parameter string.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    public class BackgroundTask
    {
        [Key]
        public int BackgroundTaskId { get; set; }
        public BackgroundTaskType TaskTypeId { get; set; }
        /// <summary>
        /// datetime2 keeps the full .NET DateTime range, which SQL Server's older datetime type
        /// cannot hold.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime CreateDate { get; set; }
        public string Parameter { get; set; }
        public BackgroundTaskStatus TaskStatusId { get; set; }
        public int? Attempt { get; set; }
        public double? PercentCompleted { get; set; }
        public string Message { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime? UpdateDate { get; set; }


        [JsonIgnore]
        public virtual BackgroundTaskStatusInfo TaskStatus { get; set; }
        [JsonIgnore]
        public virtual BackgroundTaskTypeInfo TaskType { get; set; }


    }
}
