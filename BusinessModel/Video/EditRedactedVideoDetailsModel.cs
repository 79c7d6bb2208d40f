/*
 * Editable details of a redacted video: comments and an optional case.
 */
namespace BusinessModel.Video
{
    public class EditRedactedVideoDetailsModel
    {
        public int VideoId { get; set; }
        public string Comments { get; set; }
        public int? CaseId { get; set; }
        public string CaseName { get; set; }
        public bool CanOpenCase { get; set; }
    }
}
