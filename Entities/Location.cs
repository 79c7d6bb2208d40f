/*
 * Named location row, referenced by MultiDock.LocationId.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
	public class Location
	{
		[Key]
		public int LocationId { get; set; }
		public string LocationName { get; set; }
	}
}
