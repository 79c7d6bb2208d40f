/*
 * Data contract holding the IsActive and IsError flags returned by GetSyncState.
 */
using System.Runtime.Serialization;

namespace Dallerex.CadRmsSync.Service.Dto
{
    [DataContract]
    public class SyncState
    {
        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsError { get; set; }
    }
}
