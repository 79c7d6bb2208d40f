/*
 * One row per creation year, holding that year's latest case number.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class LatestCaseNumbers
	{
        [Key]
        public int CreationYear { get; set; }
        public int CaseNumber { get; set; }
	}
}
