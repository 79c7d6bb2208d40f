/*
 * Describes a multi-dock unit's network identity, firmware and update status, plus a result
 * pairing a command list with a location.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BusinessModel.MultiDock;
using VaultAPI.Dto.Locations;

namespace VaultAPI.Dto.MultiDock
{
    public class MultiDockDto
    {
        public String IPv4Address { get; set; }

        public String IPv4NetworkMask { get; set; }

        /// <summary>
        /// Six hex pairs split by ':' or '-', e.g. 00-1A-2B-3C-4D-5E; the separators may even be
        /// mixed.
        /// </summary>
        [Required]
        [RegularExpression("^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$")]
        public String MacAddress { get; set; }

        [MaxLength(63)]
        public String Hostname { get; set; }
        
        public String MDNFirmware { get; set; }

        /// <summary>
        /// Validation rejects numeric values not defined in MultiDockUpdateStatus.
        /// </summary>
        [EnumDataType(typeof(MultiDockUpdateStatus))]
        public MultiDockUpdateStatus UpdateStatus { get; set; }
    }

    public class MultiDockResultDto
    {
        public List<MultiDockCommand> Commands { get; set; }
        public LocationInfoDto Location { get; set; }
    }
}
