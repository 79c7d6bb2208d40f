/*
 * A batch of CadRms records with the options for applying them: UseId and UseStopTime flags, a
 * TimeDelay, and separate conflict strategies for category, report number and event number.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VaultAPI.Dto
{
    public class SyncCadRmsDto
    {
        public SyncCadRmsDto()
        {
            Records = new Collection<CadRmsRecord>();
        }

        public bool UseId { get; set; }

        /// <summary>
        /// Nullable, unlike UseId, so an unset value can be told apart from false.
        /// </summary>
        public bool? UseStopTime { get; set; }

        public int TimeDelay { get; set; }

        public ConflictResolvingCategory CategoryWinStrategy { get; set; }

        public ConflictResolving ReportNumberWinStrategy { get; set; }

        public ConflictResolving EventNumberWinStrategy { get; set; }

        public ICollection<CadRmsRecord> Records { get; set; }
    }

    /// <summary>
    /// One record: a user key, a start and stop time, and the category, report and event numbers to
    /// apply.
    /// </summary>
    public class CadRmsRecord
    {
        public string LoginOrId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public string Category { get; set; }

        public string ReportNumber { get; set; }

        public string EventNumber { get; set; }
    }
}
