/*
 * One editable field value for a multi-evidence edit with an optional id; the single-argument
 * constructor sets only the text, leaving ValueId null.
 */
namespace BusinessModel.Files.EditMultipleEvidenceModels
{
    public class EditMultipleEvidenceFieldModel
    {
        public int? ValueId { get; set; }
        public string Value { get; set; }

        public EditMultipleEvidenceFieldModel() { }

        public EditMultipleEvidenceFieldModel(int? valueId, string value)
        {
            ValueId = valueId;
            Value = value;
        }

        public EditMultipleEvidenceFieldModel(string value)
        {
            Value = value;
        }
    }
}
