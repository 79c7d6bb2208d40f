using System;
using System.Globalization;
using Entities.Helpers;

namespace Entities.Helpers
{
    public static class FormatHelper
    {
        /// <summary>
        /// Format video expiration date in user-friendly format
        /// </summary>
        /// <param name="expirationDateInUtc">Expiration date in UTC format.
        ///     If null value provided, "Never Delete" returns.
        ///     Logic expects that date provided in UTC format.
        /// </param>
        /// <param name="dateTimeFormat">Date and time format string</param> 
        /// <param name="formatProvider"></param>
        /// <param name="timeZoneConverter"></param>
        /// <returns>
        ///     "Delete Date (Days left)":
        ///     - if expiration date time provided - where "Date" is expirationDateTime date part
        ///     in the given format, "Days left" is calculated by formula (expirationDate - currentDate) in days;
        ///     - otherwise, "Never Delete" returns.
        /// </returns>
        public static string FormatDeleteDate(
            DateTime? expirationDateInUtc,
            string dateTimeFormat,
            IFormatProvider formatProvider,
            Func<DateTime, DateTime> timeZoneConverter = null)
        {
            if (!expirationDateInUtc.HasValue)
            {
                return "Never Delete";
            }

            // The expiry is compared with UTC now before any conversion, so both sides are in UTC
            // at that point.
            var currentDateTime = DateTime.UtcNow;

            int deleteDaysLeft;
            DateTime localExpirationDate;
            // Only a future expiry gets a day count. An expiry equal to or before now shows the
            // current time with zero days.
            if (expirationDateInUtc.Value > currentDateTime)
            {
                if (timeZoneConverter != null)
                {
                    // Both ends are converted, so the difference is taken within one time zone.
                    currentDateTime = timeZoneConverter(currentDateTime);
                    localExpirationDate = timeZoneConverter(expirationDateInUtc.Value);
                }
                else
                {
                    localExpirationDate = expirationDateInUtc.Value;
                }
                // Days truncates toward zero. For example, 36 hours left gives 1 and 23 hours left
                // gives 0.
                deleteDaysLeft = (localExpirationDate - currentDateTime).Days;
            }
            else
            {
                // An expired date displays as the current moment, not as the stored expiry.
                localExpirationDate = timeZoneConverter != null ? timeZoneConverter(currentDateTime) : currentDateTime;
                deleteDaysLeft = 0;
            }
            string expirationDateString = localExpirationDate.ToString(dateTimeFormat, formatProvider);

            string deleteDate;
            // Zero covers both already expired and less than one whole day left.
            if (deleteDaysLeft == 0)
            {
                deleteDate = String.Format("{0} (< 1 day)", expirationDateString);
            }
            else if (deleteDaysLeft == 1)
            {
                deleteDate = String.Format("{0} (1 day)", expirationDateString);
            }
            else
            {
                deleteDate = String.Format("{0} ({1} days)", expirationDateString, deleteDaysLeft);
            }
            return deleteDate;
        }

        /// <summary>
        /// Format video expiration date in user-friendly format
        /// </summary>
        /// <param name="expirationDateInUtc">Expiration date in UTC format.
        ///     If null value provided, "Never Delete" returns.
        ///     Logic expects that date provided in UTC format.
        /// </param>
        /// <param name="dateTimeFormat">Date and time format string</param> 
        /// <param name="timeZoneConverter"></param>
        /// <returns>
        ///     "Delete Date (Days left)":
        ///     - if expiration date time provided - where "Date" is expirationDateTime date part
        ///     in the given format, "Days left" is calculated by formula (expirationDate - currentDate) in days;
        ///     - otherwise, "Never Delete" returns.
        /// </returns>
        public static string FormatDeleteDate(
            DateTime? expirationDateInUtc,
            string dateTimeFormat,
            Func<DateTime, DateTime> timeZoneConverter = null)
        {
            // Uses en-US formatting whatever the current thread culture is.
            var formatProvider = new CultureInfo("en-US");
            return FormatDeleteDate(expirationDateInUtc, dateTimeFormat, formatProvider, timeZoneConverter);
        }

        public static string FormatFullUserName(string name, string customId)
        {
            // Name "N" with id "42" gives "N (42)". A null, empty or whitespace id gives the name
            // alone.
            return string.IsNullOrWhiteSpace(customId) ? name : string.Format("{0} ({1})", name, customId);
        }

        public static string FormatFullUserNameWithRank(string name, string rank, string customId)
        {
            // A null or empty rank falls back to the name without a rank. A whitespace rank is
            // still prefixed.
            if (rank == null || string.IsNullOrEmpty(rank))
            {
                return FormatFullUserName(name, customId);
            }

            return string.Format("{0} {1}", rank, FormatFullUserName(name, customId));
        }

        public static string FormatFullUserNameWithRank(string name, Rank rank, string customId)
        {
            if (rank == null)
            {
                return FormatFullUserNameWithRank(name, string.Empty, customId);
            }

            // The abbreviation is used when it is not null. Otherwise the full rank name is used.
            return FormatFullUserNameWithRank(name, rank.AbbreviatedRankName ?? rank.RankName, customId);
        }

        public static string FormatFullUserNameWithRankFromUser(User user)
        {
            // user must not be null, but its Rank may be null.
            return FormatFullUserNameWithRank(user.Name, user.Rank, user.CustomUserId);
        }
    }
}
