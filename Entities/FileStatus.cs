namespace Entities
{
    /// <summary>
    /// Contains file statuses.
    /// </summary>
    public enum FileStatus
    {
        /// <summary>
        /// Means that the record has just been created, but there's no file on the storage.
        /// </summary>
        Generated,

        /// <summary>
        /// Means that the file has been uploaded.
        /// </summary>
        Commited,

        /// <summary>
        /// Means that the file has been deleted from the portal but it may be restored if not yet purged by
        /// the data purge service.
        /// </summary>
        Deleted
    }
}
