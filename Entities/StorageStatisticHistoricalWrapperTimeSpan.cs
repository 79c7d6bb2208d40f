using System;

namespace Entities
{
    /// <summary>
    /// Overrides the serialization of the stat value to be a TimeSpan instead of a direct int
    /// </summary>
    public class StorageStatisticHistoricalWrapperTimeSpan : StorageStatisticHistoricalWrapper<TimeSpan>
    {
        /// <summary>
        /// The TimeSpan format used by the ToString() method for this value
        /// </summary>
        public string Format { get; set; }

        protected override string FieldToString(TimeSpan field)
        {
            // Format must be a valid TimeSpan format string. A null or empty format falls back to
            // the standard "c" format.
            return field.ToString(Format);
        }

        public override long FieldToLong(TimeSpan field)
        {
            // Fractions are dropped, so 90.7 seconds gives 90.
            return (long)field.TotalSeconds;
        }
    }
}
