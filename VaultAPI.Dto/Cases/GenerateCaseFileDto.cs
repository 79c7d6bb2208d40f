/*
 * Names a file to generate for a given case and user.
 */
namespace VaultAPI.Dto.Cases
{
    public class GenerateCaseFileDto 
    {

        public string FileName { get; set; }

        public int CaseId { get; set; }

        public int UserId { get; set; }
    }
}
