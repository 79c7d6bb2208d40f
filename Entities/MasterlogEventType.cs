using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Master log event type.
    /// </summary>
    public enum MasterlogEventType
    {
        /// <summary>
        /// Master log initialized.
        /// </summary>
        [Display(Name = "Initialize HistoricalDb")]
        InitializeHistoricalDb = -1,

        /// <summary>
        /// Video was added.
        /// </summary>
        [Display(Name = "Video Added")]
        VideoAdded,

        /// <summary>
        /// File added to case.
        /// </summary>
        [Display(Name = "File Added To Case ")]
        FileAddedToCase,

        /// <summary>
        /// File removed from case.
        /// </summary>
        [Display(Name = "File Removed From Case ")]
        FileRemovedFromCase,

        /// <summary>
        /// Camera assigned
        /// </summary>
        [Display(Name = "Camera Assigned")]
        CameraAssigned,

        /// <summary>
        /// Camera video is downloaded any where in the system.
        /// </summary>
        [Display(Name = "Camera Download")]
        CameraDownload,

        /// <summary>
        /// Report number changed.
        /// </summary>
        [Display(Name = "Report Number Changed")]
        ReportNumberChanged,

        /// <summary>
        /// Event number changed.
        /// </summary>
        [Display(Name = "Event Number Changed")]
        EventNumberChanged,

        /// <summary>
        /// Case file created.
        /// </summary>
        [Display(Name = "Case File Created")]
        CaseFileCreated,

        /// <summary>
        /// Video comment changed.
        /// </summary>
        [Display(Name = "Video Comment Changed")]
        VideoCommentChanged,

        /// <summary>
        /// File downloaded.
        /// </summary>
        [Display(Name = "Download File")]
        DownloadFile,

        /// <summary>
        /// Case comment changed.
        /// </summary>
        [Display(Name = "Case Comment Changed")]
        CaseCommentChanged,

        /// <summary>
        /// User logged in.
        /// </summary>
        [Display(Name = "User Logged in")]
        UserLoggedIn,

        /// <summary>
        /// User login failed.
        /// </summary>
        [Display (Name = "User Login Failed")]
        UserLoginFailed,

        /// <summary>
        /// User information changed.
        /// </summary>
        [Display(Name = "Edit User Information")]
        EditUserInformation,

        /// <summary>
        /// Video played.
        /// </summary>
        [Display(Name = "Video Playback")]
        VideoPlayback,

        /// <summary>
        /// User added.
        /// </summary>
        [Display(Name = "Add User")]
        AddUser,

        /// <summary>
        /// User deleted.
        /// </summary>
        [Display(Name = "Delete User")]
        DeleteUser,

        /// <summary>
        /// Video deleted.
        /// </summary>
        [Display(Name = "Delete Video")]
        DeleteVideo,

        /// <summary>
        /// Case deleted.
        /// </summary>
        [Display(Name = "Delete Case")]
        DeleteCase,

        /// <summary>
        /// Share video.
        /// </summary>
        [Display(Name = "Share Video")]
        ShareVideo,

        /// <summary>
        /// Logo changed.
        /// </summary>
        [Display(Name = "Logo Changed")]
        LogoChanged,

        /// <summary>
        /// Unit changed.
        /// </summary>
        [Display(Name = "Unit Changed")]
        UnitChanged,

        /// <summary>
        /// IP Restriction changed.
        /// </summary>
        [Display(Name = "IP Restriction Changed")]
        IPRestrictionChanged,

        /// <summary>
        /// Date and time setting changed.
        /// </summary>
        [Display(Name = "Date and Time Settings Changed")]
        DateAndTimeSettingsChanged,

        /// <summary>
        /// Camera setting changed.
        /// </summary>
        [Display(Name = "Camera Settings Changed")]
        CameraSettingsChanged,

        /// <summary>
        /// Category and retention changed.
        /// </summary>
        [Display(Name = "Category and Retention Changed")]
        CategoriesAndRetentionChanged,

        /// <summary>
        /// Move videos from one category to another.
        /// </summary>
        [Display(Name = "Video Category Changed")]
        VideoCategoryChanged,

        /// <summary>
        /// Add Role
        /// </summary>
        [Display(Name = "Add Role")]
        AddRole,

        /// <summary>
        /// Delete Role
        /// </summary>
        [Display(Name = "Delete Role")]
        DeleteRole,

        /// <summary>
        /// Edit Role Security
        /// </summary>
        [Display(Name = "Edit Role Security")]
        EditRoleSecurity,

        /// <summary>
        /// Never delete set to Yes.
        /// </summary>
        [Display(Name = "Set Never Delete Yes")]
        SetNeverDeleteYes,

        /// <summary>
        /// Never delete set to No.
        /// </summary>
        [Display(Name = "Set Never Delete No")]
        SetNeverDeleteNo,

        /// <summary>
        /// Lockdown set to Yes.
        /// </summary>
        [Display(Name = "Set Lockdown Yes")]
        SetLockdownYes,

        /// <summary>
        /// Lockdown set to No.
        /// </summary>
        [Display(Name = "Set Lockdown No")]
        SetLockdownNo,

        /// <summary>
        /// Password changed.
        /// </summary>
        [Display (Name = "Password Changed")]
        PasswordChanged,

        /// <summary>
        /// Metadata added.
        /// </summary>
        [Display (Name = "Metadata Added")]
        MetadataAdded,

        /// <summary>
        /// Camera connected
        /// </summary>
        [Display(Name = "Camera Connected")]
        CameraConnected,

        /// <summary>
        /// Camera connection failed
        /// </summary>
        [Display(Name = "Camera Connection Failed")]
        CameraConnectionFailed,

        /// <summary>
        /// Address added.
        /// </summary>
        [Display(Name = "Address Added")]
        MapLocationAdded,

        /// <summary>
        /// Address deleted.
        /// </summary>
        [Display(Name = "Address Deleted")]
        MapLocationDeleted,

        /// <summary>
        /// Address changed.
        /// </summary>
        [Display(Name = "Address Changed")]
        MapLocationChanged,

        /// <summary>
        /// Redacted video created.
        /// </summary>
        [Display(Name = "Redacted Video Created")]
        RedactedVideoCreated,

        /// <summary>
        /// Delete redacted video.
        /// </summary>
        [Display(Name = "Delete Redacted Video")]
        DeleteRedactVideo,

        /// <summary>
        /// Download redacted video.
        /// </summary>
        [Display(Name = "Download Redaction")]
        DownloadRedaction,

        /// <summary>
        /// Share redacted video.
        /// </summary>
        [Display(Name = "Share Redacted Video")]
        ShareRedactVideo,

        /// <summary>
        /// User redact video permission set to yes.
        /// </summary>
        [Display(Name = "User Redact Video Permission Set to Yes")]
        SetUseRedactVideoYes,

        /// <summary>
        /// User redact video permission set to no.
        /// </summary>
        [Display(Name = "User Redact Video Permission Set to No")]
        SetUseRedactVideoNo,

        /// <summary>
        /// Tag created.
        /// </summary>
        [Display(Name = "Tag Created")]
        TagCreated,

        /// <summary>
        /// Tag changed.
        /// </summary>
        [Display(Name = "Tag Changed")]
        TagChanged,

        /// <summary>
        /// Tag deleted.
        /// </summary>
        [Display(Name = "Tag Deleted")]
        TagDeleted,

        /// <summary>
        /// Video tag changed.
        /// </summary>
        [Display(Name = "Video Tag Changed")]
        TagChangedForVideo,

        /// <summary>
        /// Case tag changed.
        /// </summary>
        [Display(Name = "Case Tag Changed")]
        TagChangedForCase,

        /// <summary>
        /// Restored deleted video.
        /// </summary>
        [Display(Name = "Restore Video")]
        RestoreVideo,

        /// <summary>
        /// Changed number of days to store deleted videos in trash can
        /// </summary>
        [Display(Name = "Change Store Deleted Videos Duration")]
        ChangeStoreDeletedVideosDuration,

        /// <summary>
        /// Share case.
        /// </summary>
        [Display(Name = "Share Case")]
        ShareCase,

        /// <summary>
        /// Case share changed.
        /// </summary>
        [Display(Name = "Case Share Changed")]
        ShareCaseChanged,

        /// <summary>
        /// Case share deleted.
        /// </summary>
        [Display(Name = "Case Share Deleted")]
        ShareCaseDeleted,

        /// <summary>
        /// Video event number changed.
        /// </summary>
        [Display(Name = "Video Event Number Changed")]
        VideoEventNumberChanged,

        /// <summary>
        /// Case event number changed.
        /// </summary>
        [Display(Name = "Case Event Number Changed")]
        CaseEventNumberChanged,

        /// <summary>
        /// Share video deleted.
        /// </summary>
        [Display(Name = "Video Share Deleted")]
        ShareVideoDeleted,

        /// <summary>
        /// Share video changed.
        /// </summary>
        [Display(Name = "Video Share Changed")]
        ShareVideoChanged,

        /// <summary>
        /// Restore user
        /// </summary>
        [Display(Name = "Restore User")]
        RestoreUser,

        /// <summary>
        /// Unit created.
        /// </summary>
        [Display(Name = "Unit Created")]
        UnitCreated,

        /// <summary>
        /// Unit deleted.
        /// </summary>
        [Display(Name = "Unit Deleted")]
        UnitDeleted,

        /// <summary>
        /// Exported video audit log.
        /// </summary>
        [Display(Name = "Export Audit Log")]
        VideoAuditLogExported,

        /// <summary>
        /// Supervisor changed.
        /// </summary>
        [Display(Name = "Supervisor changed")]
        SupervisorChanged,

        /// <summary>
        /// Flag added.
        /// </summary>
        [Display(Name = "Flag Added")]
        FlagAdded,

        /// <summary>
        /// Flag changed.
        /// </summary>
        [Display(Name = "Flag Changed")]
        FlagChanged,

        /// <summary>
        /// Flag Deleted.
        /// </summary>
        [Display(Name = "Flag Deleted")]
        FlagDeleted,

        /// <summary>
        /// Remove video from case
        /// </summary>
        [Display(Name = "Video Removed From Case")]
        VideoRemovedFromCase,

        /// <summary>
        /// File added.
        /// </summary>
        [Display(Name = "File Added")]
        FileAdded,

        /// <summary>
        /// File category changed.
        /// </summary>
        [Display(Name = "File Category Changed")]
        FileCategoryChanged,

        /// <summary>
        /// Video report number changed.
        /// </summary>
        [Display(Name = "Video Report Number Changed")]
        VideoReportNumberChanged,

        /// <summary>
        /// File report number changed.
        /// </summary>
        [Display(Name = "File Report Number Changed")]
        FileReportNumberChanged,

        /// <summary>
        /// Case report number changed.
        /// </summary>
        [Display(Name = "Case Report Number Changed")]
        CaseReportNumberChanged,

        /// <summary>
        /// File event number changed.
        /// </summary>
        [Display(Name = "File Event Number Changed")]
        FileEventNumberChanged,

        /// <summary>
        /// File comment changed.
        /// </summary>
        [Display(Name = "File Comment Changed")]
        FileCommentChanged,

        /// <summary>
        /// File reassigned
        /// </summary>
        [Display(Name = "File Reassigned")]
        FileReassigned,

        /// <summary>
        /// Case reassigned
        /// </summary>
        [Display(Name = "Case Reassigned")]
        CaseReassigned,

        /// <summary>
        /// Video reassigned
        /// </summary>
        [Display(Name = "Video Reassigned")]
        VideoReassigned,

        /// <summary>
        /// File Tag changed.
        /// </summary>
        [Display(Name = "File Tag Changed")]
        TagChangedForFile,

        /// <summary>
        /// File deleted.
        /// </summary>
        [Display(Name = "Delete File")]
        DeleteFile,

        /// <summary>
        /// Share file.
        /// </summary>
        [Display(Name = "Share File")]
        ShareFile,

        /// <summary>
        /// File share changed.
        /// </summary>
        [Display(Name = "File Share Changed")]
        FileShareChanged,

        /// <summary>
        /// File share deleted.
        /// </summary>
        [Display(Name = "File Share Deleted")]
        FileShareDeleted,

        /// <summary>
        /// Restored deleted file.
        /// </summary>
        [Display(Name = "Restore File")]
        RestoreFile,

        /// <summary>
        /// Unknown event.
        /// </summary>
        [Display(Name = "Unknown")]
        Unknown,

        /// <summary>
        /// Camera Status Changed.
        /// </summary>
        [Display(Name = "Camera Status Changed")]
        CameraStatusChanged,

        /// <summary>
        /// When a cGroup is added.
        /// </summary>
        [Display(Name = "Group Added")]
        GroupAdded,

        /// <summary>
        /// When a cGroup is deleted.
        /// </summary>
        [Display(Name = "Group Deleted")]
        GroupDeleted,

        /// <summary>
        /// When a cGroup's name is changed.
        /// </summary>
        [Display(Name = "Group Name Changed")]
        GroupNameChanged,

        /// <summary>
        /// When a User is added to a cGroup.
        /// </summary>
        [Display(Name = "Group User Added")]
        GroupUserAdded,

        /// <summary>
        /// When a User is removed from a cGroup.
        /// </summary>
        [Display(Name = "Group User Removed")]
        GroupUserRemoved,

        /// <summary>
        /// Camera deleted
        /// </summary>
        [Display(Name = "Camera Deleted")]
        CameraDeleted,

        /// <summary>
        /// Clip created
        /// </summary>
        [Display(Name = "Clip Created")]
        ClipCreated,

        /// <summary>
        /// Location added.
        /// </summary>
        [Display(Name = "Location Added")]
        LocationAdded,

        /// <summary>
        /// Location changed.
        /// </summary>
        [Display(Name = "Location Changed")]
        LocationChanged,

        /// <summary>
        /// Location deleted.
        /// </summary>
        [Display(Name = "Location Deleted")]
        LocationDeleted,

        /// <summary>
        /// Extend retention.
        /// </summary>
        [Display(Name = "Extend Retention")]
        ExtendRetentionChanged,

        /// <summary>
        /// Category created.
        /// </summary>
        [Display(Name = "Category Created")]
        CategoryCreated,

        /// <summary>
        /// Category deleted.
        /// </summary>
        [Display(Name = "Category Deleted")]
        CategoryDeleted,
        /// <summary>
        /// Evidence Units
        /// </summary>
        [Display(Name = "Evidence Unit Changed")]
        EvidenceUnitChanged,

        /// <summary>
        /// Evidence Ranks changed event.
        /// </summary>
        [Display(Name = "Rank Changed")]
        RankChanged,

        /// <summary>
        /// Evidence Ranks created event.
        /// </summary>
        [Display(Name = "Rank Created")]
        RankCreated,

        /// <summary>
        /// Evidence Ranks deleted event.
        /// </summary>
        [Display(Name = "Rank Deleted")]
        RankDeleted,

    }
}
