using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// A list of all settings in the database.
    /// </summary>
    public enum SettingNames
    {
        /// <summary>
        /// Groups ...
        ///     Date and Time Settings
        /// </summary>
        UseLocalTime = 0,

        /// <summary>
        /// Groups ...
        ///     Camera Settings(Groups: Edit)
        /// </summary>
        CameraDefaultResolution,

        /// <summary>
        /// Groups ...
        ///     Camera Settings(Groups: Edit)
        /// </summary>
        CameraDefaultMute,

        /// <summary>
        /// Groups ...
        ///     Password Settings(Database Security)
        /// </summary>
        RequireStrongPassword,

        /// <summary>
        /// Groups ...
        ///     Password Settings(Database Security)
        /// </summary>
        PasswordExpirationDays,

        /// <summary>
        /// Groups ...
        ///     IP Restrictions(Security)
        /// </summary>
        [Display (Name="IP restriction")]
        RestrictIPadresses,

        /// <summary>
        /// Groups ...
        ///     Deleted Video Retention(Settings)
        /// </summary>
        [Display (Name = "Deleted Video Retention")]
        RetentionCheckTime,

        /// <summary>
        /// Groups ...
        ///     Storage Management(Settings)
        /// </summary>
        SystemId,

        /// <summary>
        /// Groups ...
        ///     Logo(Database Security)
        /// </summary>
        [Display (Name = "Logo")]
        Logo,

        /// <summary>
        /// Groups ...
        ///     Date and Time Settings
        /// </summary>
        TimeZone,

        /// <summary>
        /// Groups ...
        ///     Date and Time Settings
        /// </summary>
        [Display (Name = "Date Time Format")]
        DateDisplayFormat,

        /// <summary>
        /// Groups ...
        ///     in Magagement Interface(Management Interface)
        /// </summary>
        AccessUserName,

        /// <summary>
        /// Groups ...
        ///     Access Token(Database Security)
        /// </summary>
        AccessToken,

        /// <summary>
        /// Groups ...
        ///     Groups: LE4 Camera Settings
        /// </summary>
        LE4CameraDefaultResolution,

        /// <summary>
        /// Groups ...
        ///     LE4 Camera Settings
        /// </summary>
        LE4CameraDefaultMute,

        /// <summary>
        /// Groups ...
        ///     LE4 Camera Settings
        /// </summary>
        LE4CameraDefaultWiFi,

        /// <summary>
        /// Groups ...
        ///     LE4 Camera Settings
        /// </summary>
        PreRecord,

        /// <summary>
        /// Groups ...
        ///     LE4 Camera Settings
        /// </summary>
        LE4CameraWifiPassword,

        /// <summary>
        /// Groups ...
        ///     CAD/RMS Integration
        /// </summary>
        CadRmsSyncActive,//true or false

        /// <summary>
        /// Groups ...
        ///     CAD/RMS Integration{can be more than one email, comma separated strings}
        /// </summary>
        CadRmsSyncRecipients,

        /// <summary>
        /// Groups ...
        ///     Groups:Synchronize with Active Directory
        /// </summary>
        AdSyncActive,//true or false

        /// <summary>
        /// Groups ...
        ///     Synchronize with Active Directory
        /// </summary>
        AdSyncRecipients,

        /// <summary>
        /// Groups ...
        ///     Recording information
        /// </summary>
        TrashCanStoringPeriod,

        /// <summary>
        /// Groups ...
        ///     Active Directory Federation Service(Active Directory)
        /// </summary>
        AdFederationActive,

        /// <summary>
        /// Groups ...
        ///     Active Directory Federation Service(Active Directory)
        /// </summary>
        AdFederationWsTrustUrl,

        /// <summary>
        /// Groups ...
        ///     Active Directory Federation Service(Active Directory)
        /// </summary>
        AdFederationAppliesTo,

        /// <summary>
        /// Groups ...
        ///     Active Directory Federation Service(Active Directory)
        /// </summary>
        AdFederationDomain,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE4MiniResolution,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE4MiniMute,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE4MiniWifi,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE4MiniWifiPassword,

        /// <summary>
        /// Groups ...
        ///     Notify Me of Uncategorized Videos
        /// </summary>
        NotifyUncategorizedVideosActive,

        /// <summary>
        /// Groups ...
        ///     Notify Me of Uncategorized Videos
        /// </summary>
        NotifyUncategorizedVideosBeginDate,

        /// <summary>
        /// Groups ...
        ///     Notify Me of Uncategorized Videos
        /// </summary>
        NotifyUncategorizedVideosInterval,

        /// <summary>
        /// Groups ...
        ///     Notify Me of Uncategorized Videos
        /// </summary>
        NotifyUncategorizedVideosUrlTemplate,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5LiteResolution,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5LiteMicrophone,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5LiteWiFi,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5LiteWiFiPassword,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5LiteSSID,

        /// <summary>
        /// Groups ...
        ///     notification properties of OfflineMultidock Monitor
        /// </summary>
        OfflineMultidockNotifications,

        /// <summary>
        /// Groups ...
        ///     notification properties of OfflineMultidock Monitor
        /// </summary>
        OfflineMultidockRecipients,

        /// <summary>
        /// Groups ...
        ///     archive export settings
        /// </summary>
        VideoNameExportFormat,

        /// <summary>
        /// Groups ...
        ///     Database Security
        /// </summary>
        TwoFactorEnabled,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        PostRecord,

        /// <summary>
        /// Groups ... 
        ///     Camera Settings
        /// </summary>
        LE4SSID,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE4MiniSSID,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5Resolution,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5FieldOfView,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5Microphone,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5PreRecord,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5PreRecordLength,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5WiFi,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5WiFiPassword,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5CovertMode,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5Vibration,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5PostRecord,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5SSID,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        /// </summary>
        LE5PreRecordAudio,

        /// <summary>
        /// Like every member without an explicit number, this takes the previous member's value
        /// plus one. Only UseLocalTime is pinned (to 0). Inserting, removing or reordering any
        /// member above therefore shifts the number of every member after it. If settings are keyed
        /// by that number, existing keys would then point at different settings, so new members
        /// belong at the end.
        /// </summary>
        LE5PostRecordLength,

        //media files this group help to fetch client available storages
        LE5Streaming,
        /// <summary>
        /// These streaming members share the group comment above and continue the same implicit
        /// numbering. Moving one into another group shifts the numbers of everything that follows
        /// it.
        /// </summary>
        LE5LiteStreaming,
        LE4Streaming,
        LE4MiniStreaming,


        /// <summary>
        /// Groups ...
        ///     Date and Time Settings
        ///     Location
        /// </summary>
        UseUnitsAsLocations,
        
        /// <summary>
        /// Groups ...
        ///     Camera Settings
        ///     Camera Check-out status
        /// </summary>
        CameraCheckoutNotification,

        /// <summary>
        /// Groups ...
        ///     Camera Settings
        ///     Camera Check-out status
        /// </summary>
        CameraCheckoutRecipients,
        /// <summary>
        /// Disclaimer shows when user login and clicking  I agree& continue
        ///        
        /// This is enabled checkbox
        /// </summary>
        DisclaimerIsActive,

        /// <summary>
        /// Disclaimer shows when user login and clicking  I agree& continue
        ///        
        /// This is text box for disclaimer
        /// </summary>
        DisclaimerText,
        /// <summary>
        /// Groups ...
        ///     Edit video Dialog
        ///     Multiple Report Numbers may be tracked
        /// </summary>
        MultipleReportNumbersEnabled,
        /// <summary>
        /// Last Date Time when IP restriction was changed by Name
        ///     
        /// </summary>
        IPRestictionsLastModifiedDate
    }
}
