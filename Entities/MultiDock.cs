/*
 * Row for one multi-dock device: its network identity, firmware state and version, sync time,
 * status and active flag, with optional links to a Location and a Unit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
    public class MultiDock
    {
        [Key]
        public int MultiDockId          { get; set; }
        /// <summary>
        /// The address and the firmware version are each kept twice, once as a number and once as a
        /// string.
        /// </summary>
        public long IPAddress    { get; set; }
        public string IPAddressStr   { get; set; }
        public string MACAddress        { get; set; }
        public string Hostname          { get; set; }
        public MultiDockFirmwareStatus FirmwareStatus { get; set; }
        public long FirmwareVersion    { get; set; }
        public string FirmwareVersionStr   { get; set; }
        public DateTime LastSyncDate    { get; set; }
        public MultiDockStatus Status          { get; set; }

        public bool IsActive { get; set; }

        public int? LocationId     {  get; set; }
        /// <summary>
        /// ForeignKey binds this navigation to LocationId. Because that id is nullable, the link is
        /// optional, and it is left out of JSON.
        /// </summary>
        [JsonIgnore(), ForeignKey(nameof(LocationId))]
        public virtual  Location Location { get; set; }

        public int? UnitId {  get; set; }
        [JsonIgnore(), ForeignKey(nameof(UnitId))]
        public virtual Unit Unit { get; set; }
    }
}
