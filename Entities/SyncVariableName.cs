namespace Entities
{
    /// <summary>
    /// Variables used to manage data syncronization with external systems.
    /// </summary>
    public enum SyncVariableName
    {
        /// <summary>
        /// The members number 0, 1 and 2 in order. Each one names a stored timestamp, so keep
        /// existing members in place and add new ones only at the end.
        /// </summary>
        AdSyncTime,//Stores the datetime when user's info is sinchronized with active directory. Used to notify synchronized users.

        AdSyncPreviousNotificationTime,//Stores the datetime when notification processing was completed. It is used as start date next time

        CadRmsSyncTime,//Stores the datetime when sync with CAD/MRS system was completed. Used to notify systems about newly added cases

    }
}
