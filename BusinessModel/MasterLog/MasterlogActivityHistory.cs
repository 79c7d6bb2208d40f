/*
 * One masterlog activity entry: the event message, the owner's name and custom id, the full and
 * abbreviated rank, and a timestamp.
 */
using System;

namespace BusinessModel.MasterLog
{
    public class MasterlogActivityHistory
    {
        public string EventMessage { get; set; }

        public string OwnerName { get; set; }

        public string CustomOwnerId { get; set; }

        public string RankName { get; set; }

        public string AbbreviatedRankName { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
