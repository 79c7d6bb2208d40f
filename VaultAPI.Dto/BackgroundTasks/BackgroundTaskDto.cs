using System;
using Entities;

namespace VaultAPI.Dto.BackgroundTasks
{
    /// <summary>
    /// PercentCompleted and UpdateDate are nullable, so "no progress reported yet" is different
    /// from 0 percent.
    /// </summary>
    public class BackgroundTaskDto
    {
        /// <summary>
        /// Task ID
        /// </summary>
        public int                   TaskId          { get; set; }
        /// <summary>
        /// Date when task has been created
        /// </summary>
        public DateTime              CreateDate      { get; set; }
        /// <summary>
        /// Task status
        /// </summary>
        public BackgroundTaskStatus  TaskStatus      { get; set; }
        /// <summary>
        /// Percent of completed task
        /// </summary>
        public double?               PercentCompleted{ get; set; }
        /// <summary>
        /// Any message which task wants Users to see
        /// </summary>
        public string                Message         { get; set; }
        /// <summary>
        /// Date of latest progress update
        /// </summary>
        public DateTime?             UpdateDate      { get; set; }
    }
}
