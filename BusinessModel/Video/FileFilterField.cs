/*
 * File columns a filter can target, numbered from 0.
 */
namespace BusinessModel.Video
{
    public enum FileFilterField
    {
        DateFrom,
        DateTo,
        RecordedDateRange,
        UploadDateRange,
        FileIds,
        CaseIds,
        OfficerIds,
        CategoryIds,
        Comment,
        CurrentUserId,
        ReportNumber,
        /// <summary>
        /// Pinned at 12 right after ReportNumber at 10, so no member has value 11 and UnitId onward
        /// continue from 13.
        /// </summary>
        FileNameId = 12,
        UnitId,
        FileName,
        RecordedDateRangeWithTime,
        UploadDateRangeWithTime,
        TagName,
        TagIds,
        EventNumber,
        IsDeleted,
        SharedLink,
        Lockdown,
        NeverDelete,
        SharedToken,
        Supervisor,
        FileType,
        CameraSerialNo,
        RedactVideoIds,
        ParentFileId,
        SkipClips,
        Random,
        LocationIds,
    }
}
