/*
 * Holds a retention setting that cannot change after construction. It picks its state from whether
 * a date is given, and it compares two settings by state and calendar day.
 */
using System;
using Entities.Enums;
using Entities.Helpers;

namespace Entities
{
    public class RetentionPeriod : IEquatable<RetentionPeriod>
    {
        private readonly DateTime? date;
        private readonly RetentionPeriodState state;

        public DateTime? Date
        {
            get { return date; }
        }

        public RetentionPeriodState State
        {
            get { return state; }
        }

        public RetentionPeriod(bool neverDelete, DateTime? date)
        {
            this.date = date;
            // A date takes precedence over the flag: (true, a date) gives Date, (true, null) gives
            // NeverDelete, and (false, null) gives Off.
            state = date.HasValue ? RetentionPeriodState.Date :
                neverDelete ? RetentionPeriodState.NeverDelete : RetentionPeriodState.Off;
        }

        public bool Equals(RetentionPeriod other)
        {
            // Only the day counts, so two Date periods on the same day but at different hours
            // compare equal.
            return other != null && State == other.State && (Date.HasValue || other.Date.HasValue ? Date.HasValue && other.Date.HasValue && Date.Value.Date == other.Date.Value.Date : true);
        }
    }
}
