/*
 * A time marker with a summary inside a redacted video, stored as whole milliseconds in the
 * TimeSpan column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Entities
{
    public class RedactVideoFlag
    {
        [Key]
        public int FlagId { get; set; }
        public long TimeSpan { get; set; }
        public string Summary { get; set; }
        [JsonIgnore()]
        public int RedactVideoId { get; set; }
        [NotMapped(), JsonIgnore()]
        public TimeSpan Value
        {
            // The setter casts to long, dropping any fraction, so 1.6 ms is stored as 1.
            get { return System.TimeSpan.FromMilliseconds(TimeSpan); }
            set { TimeSpan = (long)value.TotalMilliseconds; }
        }
        [NotMapped(), JsonIgnore()]
        public string ValueToString
        {
            get
            {
                // Hours is only the 0 to 23 component, so 90 s gives 01:30 and 3,725 s gives
                // 01:02:05.
                if (Value.Hours > 0)
                    return Value.ToString(@"hh\:mm\:ss");
                else
                    return Value.ToString(@"mm\:ss");
            }
        }
        [JsonIgnore()]
        public virtual RedactVideo RedactVideo { get; set; }
    }
}
