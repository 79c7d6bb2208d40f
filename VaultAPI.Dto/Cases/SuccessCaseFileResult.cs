namespace VaultAPI.Dto.Cases
{
    /// <summary>
    /// Response class for uploaded Case Files
    /// </summary>
    public class SuccessCaseFileResult : ResultDto
    {
        /// <summary>
        /// Case file id for the uploaded file
        /// </summary>
        public int CaseFileId { get; set; }
    }
}
