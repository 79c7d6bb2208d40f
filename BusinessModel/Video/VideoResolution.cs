/*
 * Video resolution choice, HD or SD, numbered from 1.
 */
namespace BusinessModel.Video
{
    public enum VideoResolution
    {
        HD = 1,
        SD
    }
}
