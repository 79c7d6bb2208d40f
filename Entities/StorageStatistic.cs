using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// The cached results of storage statistic calculations 
    /// </summary>
    public class StorageStatistic
    {
        /// <summary>
        /// All stat values are stored as preformatted strings. StorageStatisticHistoricalWrapper
        /// writes them from typed values, and numeric use requires parsing.
        /// </summary>
        [Key]
        public int StorageStatisticId { get; set; }

        /// <summary>
        /// Marks stat for re-computation
        /// </summary>
        public StorageStatisticsEnum StorageStatisticsEnumName { get; set; }

        /// <summary>
        /// The stat name
        /// </summary>
        public string StatisticName { get; set; }

        /// <summary>
        /// The stat value for this month
        /// </summary>
        public string ThisMonth { get; set; }

        /// <summary>
        /// The stat value for last month
        /// </summary>
        public string LastMonth { get; set; }

        /// <summary>
        /// The total stat value
        /// </summary>
        public string Total { get; set; }
    }
}
