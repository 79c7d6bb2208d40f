/*
 * A file name paired with its numeric id.
 */
namespace VaultAPI.Dto.Videos
{
    public class FileNameDto
    {
        public string FileName { get; set; }

        public int FileNameId { get; set; }
    }
}
