/*
 * Data contract of string mappings for start and stop time, login or id, category, report number
 * and event number, plus the UseId and UseStopTime flags.
 */
using System.Runtime.Serialization;
using VaultAPI.Dto;

namespace Dallerex.CadRmsSync.Service.Dto
{
    [DataContract]
    public class FieldMappings
    {
        [DataMember]
        public string StartTime { get; set; }

        [DataMember]
        public string StopTime { get; set; }

        [DataMember]
        public string LoginOrId { get; set; }

        [DataMember]
        public string Category { get; set; }

        /// <summary>
        /// Category takes its own ConflictResolvingCategory strategy, while report and event number
        /// both use ConflictResolving.
        /// </summary>
        [DataMember]
        public ConflictResolvingCategory CategoryWinStrategy { get; set; }

        [DataMember]
        public string ReportNumber { get; set; }

        [DataMember]
        public ConflictResolving ReportNumberWinStrategy { get; set; }

        [DataMember]
        public string EventNumber { get; set; }

        [DataMember]
        public ConflictResolving EventNumberWinStrategy { get; set; }

        [DataMember]
        public bool UseId { get; set; }

        [DataMember]
        public bool UseStopTime { get; set; }
    }
}
