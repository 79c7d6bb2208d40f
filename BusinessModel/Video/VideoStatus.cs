/*
 * State of a video: ready as the default zero value, not ready or corrupted.
 */
namespace BusinessModel.Video
{
    public enum VideoStatus
    {
        Ready, 
        NotReady,
        Corrupted,
    }
}
