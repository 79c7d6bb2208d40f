namespace Entities
{
    /// <summary>
    /// Represents <see cref="System.Globalization.DateTimeFormatInfo"/> display option for time part.
    /// </summary>
    public enum DateTimeOption
    {
        /// <summary>
        /// No member is zero, so a default value matches neither format.
        /// </summary>
        Use24HoursFormat  = 1,
        Use12HoursFormat  = 2
    }
}
