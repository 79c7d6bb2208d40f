/*
 * Data contract for one account's sync settings: the IDallerexAccount credentials, time zone, file
 * location, sync time, delay, and the field and category mappings.
 */
using System;
using System.Runtime.Serialization;

namespace Dallerex.CadRmsSync.Service.Dto
{
    [DataContract]
    public class CadRmsSyncSettings : IDallerexAccount
    {
        public const string Login = "@mds";

        /// <summary>
        /// Creating the settings with new gives empty mapping objects, so FieldsMap and CategoryMap
        /// start out non-null.
        /// </summary>
        public CadRmsSyncSettings()
        {
            FieldsMap = new FieldMappings();
            CategoryMap = new CategoryMappings();
        }

        [DataMember]
        public string AccountName { get; set; }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string TimeZoneId { get; set; }

        [DataMember]
        public string FileLocation { get; set; }

        [DataMember]
        public TimeSpan SyncTime { get; set; }

        [DataMember]
        public int TimeDelay { get; set; }

        [DataMember]
        public FieldMappings FieldsMap { get; set; }

        [DataMember]
        public CategoryMappings CategoryMap { get; set; }
    }
}
