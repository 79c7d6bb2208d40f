/*
 * File kinds a filter can select, videos or files, numbered from 1.
 */
namespace BusinessModel.Video
{
    public enum FilterFileType
    {
        Videos = 1,
        Files,
    }
}
