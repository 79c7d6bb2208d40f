using System;

namespace Entities
{
    /// <summary>
    /// Wrapper combining a cached statistic entity with its property values
    /// </summary>
    public class StorageStatisticHistoricalWrapper<T>
    {
        /// <summary>
        /// Typed values live here. The Statistic strings are only written by the setters and never
        /// read back.
        /// </summary>
        private T _thisMonth;
        private T _lastMonth;
        private T _total;

        /// <summary>
        /// The cached representation of this statistic
        /// </summary>
        public StorageStatistic Statistic { get; set; }

        /// <summary>
        /// The stat value for this month
        /// </summary>
        public T ThisMonth
        {
            // Returns default(T) until the setter runs, even if Statistic already holds a string.
            get { return _thisMonth; }
            set
            {
                // Statistic must be assigned before any value setter runs, or the setter throws a
                // NullReferenceException. A null value for a reference type T also throws inside
                // FieldToString.
                _thisMonth = value;
                Statistic.ThisMonth = FieldToString(_thisMonth);
            }
        }

        /// <summary>
        /// The stat value for last month
        /// </summary>
        public T LastMonth
        {
            get { return _lastMonth; }
            set
            {
                _lastMonth = value;
                Statistic.LastMonth = FieldToString(_lastMonth);
            }
        }

        /// <summary>
        /// The total stat value
        /// </summary>
        public T Total
        {
            get { return _total; }
            set
            {
                _total = value;
                Statistic.Total = FieldToString(_total);
            }
        }

        /// <summary>
        /// Default ToString() call on the given value
        /// </summary>
        /// <param name="field">The value to serialize to string</param>
        /// <returns>The string representation for supplied field</returns>
        protected virtual string FieldToString(T field) { return field.ToString(); }

        /// <summary>
        /// Default Convert.ToInt64(value) call
        /// </summary>
        /// <param name="field">The value to convert to long</param>
        /// <returns>The long representation for supplied field</returns>
        public virtual long FieldToLong(T field) { return Convert.ToInt64(field); }
    }
}
