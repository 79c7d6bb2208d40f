/*
 * Data for editing several evidence items at once. Ids names the items, each single-valued field
 * is an EditMultipleEvidenceFieldModel, and report numbers and tags are lists whose entries carry
 * a status of what changed, kept beside the NonCommonReportNumbers and NonCommonTags lists.
 */
using System.Collections.Generic;

namespace BusinessModel.Files.EditMultipleEvidenceModels
{
    /// <summary>
    /// Has an Edited member that TagStatus lacks; report number entries also keep an InitValue
    /// beside Value.
    /// </summary>
    public enum ReportNumberStatus
    {
        NotChanged,
        Added,
        Removed,
        Edited,
    }

    public enum TagStatus
    {
        NotChanged,
        Added,
        Removed,
    }
    
    public class EditMultipleEvidenceModel
    {
        public List<int> Ids { get; set; }
        public EditMultipleEvidenceFieldModel Category { get; set; }
        public EditMultipleEvidenceFieldModel Case { get; set; }

        public List<EditMultipleReportNumbersFieldModel> ReportNumbers { get; set; }

        public List<string> NonCommonReportNumbers { get; set; }

        public int MaxCommonReportNumbersValue { get; set; }

        public EditMultipleEvidenceFieldModel EventNumber { get; set; }
        public EditMultipleEvidenceFieldModel ExtendRetention { get; set; }
        public EditMultipleEvidenceFieldModel RetentionOverride { get; set; }
        public EditMultipleEvidenceFieldModel Comment { get; set; }
        public EditMultipleEvidenceFieldModel Lockdown { get; set; }
        public EditMultipleEvidenceFieldModel User { get; set; }
        public EditMultipleEvidenceFieldModel MapLocation { get; set; }
        public EditMultipleEvidenceFieldModel EvidenceUnit { get; set; }

        public List<EditMultipleTagsFieldModel> Tags { get; set; }
        public List<EditMultipleEvidenceFieldModel> NonCommonTags { get; set; }
    }

    public class EditMultipleReportNumbersFieldModel
    {
        public string Value { get; set; }
        public string InitValue { get; set; }
        /// <summary>
        /// Nullable, so null means no status was given, which is distinct from NotChanged.
        /// </summary>
        public ReportNumberStatus? Status { get; set; }

        public EditMultipleReportNumbersFieldModel(string value, ReportNumberStatus? status)
        {
            Status = status;
            Value = value;
        }

        public EditMultipleReportNumbersFieldModel()
        {
            Status = null;
        }
    }

    /// <summary>
    /// Tag entry that adds a status to the base id and text; the parameterless constructor leaves
    /// all three null.
    /// </summary>
    public class EditMultipleTagsFieldModel : EditMultipleEvidenceFieldModel
    {
        public TagStatus? Status { get; set; }

        public EditMultipleTagsFieldModel(int? valueId, string value, TagStatus? status)
            : base(valueId, value)
        {
            Status = status;
        }

        public EditMultipleTagsFieldModel()
            : base(null, null)
        {
            Status = null;
        }
    }
}
