/*
 * Describes one multidock: its network identity, firmware, update and sync status, active flag and
 * optional location.
 */
using Entities;
using System;

namespace BusinessModel.MultiDock
{
    public class MultiDockModel
    {
        /// <summary>
        /// The address and the firmware are each held both as a string and as a long; nothing here
        /// keeps either pair consistent.
        /// </summary>
        public string IPv4AddressStr { get; set; }
        public long IPv4Address { get; set; }
        public string IPv4NetworkMask { get; set; }
        public string MacAddress { get; set; }
        public string Hostname { get; set; }

        public string MDNFirmwareStr { get; set; }
        public long MDNFirmware { get; set; }
        public MultiDockUpdateStatus UpdateStatus { get; set; }
        public MultiDockStatus Status { get; set; }
        public DateTime? LastSyncDate { get; set; }
        public int MultiDockId { get; set; }
        public MultiDockFirmwareStatus FirmwareStatus { get; set; }

        public string LocationName { get; set; }
        /// <summary>
        /// Nullable, so a dock may have no location.
        /// </summary>
        public int? LocationId { get; set; }
        public bool IsActive { get; set; }
    }
}
