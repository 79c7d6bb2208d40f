/*
 * Storage access pieces for one file: the SAS string, account, container and file name.
 */
namespace BusinessModel.Video
{
    public class RedactVideoSASModel
    {
        public string FileSas { get; set; }
        public string AccountName { get; set; }
        public string ContainerName { get; set; }
        public string FileName { get; set; }
    }
}
