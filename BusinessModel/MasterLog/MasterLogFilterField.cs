/*
 * Master log columns a filter can target; IncludeClips is the column set by the include-clips
 * filter helpers.
 */
namespace BusinessModel.MasterLog
{
    public enum MasterLogFilterField
    {
        OwnerId,
        EventType,
        Timestamp,
        FileId,
        FileName,
        UnitId,
        Supervisor,
        CurrentUserId,
        HideActivity,
        FileNameStrict,
        IncludeClips,
        IgnoreSystemActions,
    }
}
