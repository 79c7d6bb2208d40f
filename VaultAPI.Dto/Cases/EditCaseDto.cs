/*
 * Holds the editable fields of a case, identified by CaseId, including its tags and an optional
 * incident date.
 */
using System;
using System.Collections.Generic;

namespace VaultAPI.Dto.Cases
{
    public class EditCaseDto
    {   
        public int         CaseId           { get; set; }

        public string      ReportNumber     { get; set; }
        public int         CaseStatusId     { get; set; }
        public string      CaseNotes        { get; set; }
        /// <summary>
        /// Nullable, so a missing date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime?   IncidentDate     { get; set; }
        public int         UserId           { get; set; }
        public string      Summary          { get; set; }
        public string      EventNumber      { get; set; }
        public List<TagDto> Tags            { get; set; }

    }
}
