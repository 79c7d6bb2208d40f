/*
 * Immutable pair that locates a stored blob: its name and its container id, both set once by the
 * constructor.
 */
namespace BusinessModel.Files
{
    public sealed class FileStorageData
    {
        public FileStorageData(string blobName, int containerId)
        {
            BlobName = blobName;
            ContainerId = containerId;
        }

        public string BlobName { get; }
        public int ContainerId { get; }
    }
}
