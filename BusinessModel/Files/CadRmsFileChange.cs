/*
 * Describes one file's change: FileId is fixed by the constructor, while CategoryId and
 * EventNumber are optional and settable.
 */
namespace BusinessModel.Files
{
    public class CadRmsFileChange
    {
        public CadRmsFileChange(int fileId)
        {
            FileId = fileId;
        }

        public int FileId { get; }
        public int? CategoryId { get; set; }
        public string EventNumber { get; set; }
    }
}
