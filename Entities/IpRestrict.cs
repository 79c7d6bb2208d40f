/*
 * One IP address range, stored as start and end strings under its own key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
	public class IPRestrict
	{
        [Key]
        public int      IPRestrictId    { get; set;}
		public string   StartOfRange    { get; set; }
		public string   EndOfRange      { get; set; }
	}
}
