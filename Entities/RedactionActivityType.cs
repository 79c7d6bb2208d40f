namespace Entities
{
    /// <summary>
    /// Type of redaction activity.
    /// </summary>
    public enum RedactionActivityType
    {
        /// <summary>
        /// No activity.
        /// </summary>
        None,

        /// <summary>
        /// Redaction was created.
        /// </summary>
        Create,

        /// <summary>
        /// Redaction data was autosaved.
        /// </summary>
        Autosave,

        /// <summary>
        /// Redaction was deleted.
        /// </summary>
        Delete,

        /// <summary>
        /// User logged out.
        /// </summary>
        Logout,

        /// <summary>
        /// Continue redaction.
        /// </summary>
        ContinueRedaction,

        /// <summary>
        /// Save video details.
        /// </summary>
        SaveVideoDetails,

        /// <summary>
        /// Draft saved.
        /// </summary>
        SaveAsDraft,

        /// <summary>
        /// Compelte redaction.
        /// </summary>
        CompleteRedaction,

        /// <summary>
        /// Completion cancelled.
        /// </summary>
        CancelEditing,

        /// <summary>
        /// Mark as used
        /// </summary>
        MarkAsUsed,

        /// <summary>
        /// User requested a list of existing redactions
        /// </summary>
        GetList,

        /// <summary>
        /// User requested information about redacted file
        /// </summary>
        GetFileInfo,

        /// <summary>
        /// Redaction was completed and ready to view/share
        /// </summary>
        GeneratedVideoReady,

        /// <summary>
        /// User viewed generated redaction
        /// </summary>
        ViewVideo,

        /// <summary>
        /// User download generated redaction
        /// </summary>
        Download,

        /// <summary>
        /// User export audit log for generated redaction
        /// </summary>
        ExportAuditLog,

        /// <summary>
        /// Loads redaction editing interface and checks if video still can be edited
        /// </summary>
        CheckCanEdit,

        /// <summary>
        /// User logged in
        /// </summary>
        Login,

        /// <summary>
        /// User created a new flag
        /// </summary>
        CreateFlag,

        /// <summary>
        /// User updated an existing flag
        /// </summary>
        UpdateFlag,

        /// <summary>
        /// User deleted an existing flag
        /// </summary>
        DeleteFlag,
    }
}
