using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    /// <summary>
    /// A flag is a marker, usually used to indicate a point in a multimedia file. Persistent storage keeps flag time
    /// offset in milliseconds (as a long) because it's impossible to pass TimeSpan as an SQL parameter. The class
    /// handles explicit conversion from and to TimeSpan type and provides an implicit string presentation of the flag.
    /// </summary>
    public class VideoFlag
    {
        [Key]
        public int FlagId { get; set; }

        /// <summary>
        /// Offset in milliseconds. Because this property is named TimeSpan, Value must use
        /// System.TimeSpan in full.
        /// </summary>
        public long TimeSpan { get; set; }

        public string Summary { get; set; }

        [JsonIgnore]
        public int FileId { get; set; }

        [JsonIgnore]
        public virtual File Video { get; set; }

        [NotMapped]
        [JsonIgnore]
        /// <summary>
        /// Converts value of persistent storage to timespan and vice versa.
        /// </summary>
        public TimeSpan Value
        {
            get { return System.TimeSpan.FromMilliseconds(TimeSpan); }
            // Fractional milliseconds are truncated, so 1.9 ms stores 1.
            set { TimeSpan = (long)value.TotalMilliseconds; }
        }

        [NotMapped]
        [JsonIgnore]
        public string ValueAsString
        {
            // Uses hh:mm:ss only when the Hours part is above zero. For example, 1:02:03 gives
            // "01:02:03" and 0:02:03 gives "02:03". Neither format shows days.
            get { return Value.Hours > 0 ? Value.ToString(@"hh\:mm\:ss") : Value.ToString(@"mm\:ss"); }
        }
    }
}
