/*
 * Whether the original file may be viewed: no, yes, or as a file shared with the user.
 */
namespace BusinessModel.Video
{
    public enum CanViewOriginalFile
    {
        No = 0,
        Yes = 1,

        AsSharedWithMeFile = 2,
    }
}
