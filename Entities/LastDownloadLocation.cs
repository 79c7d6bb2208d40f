/*
 * One-to-one extension of a User whose key is that user's id, holding coordinates and a postal
 * address for the user's last download.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
	public class LastDownloadLocation
	{
		[Key, ForeignKey("User")]
		public int LastDownloadLocationId { get; set; }
		public double Longitude { get; set; }
		public double Latitude { get; set; }
		public string AddressLine1 { get; set; }
		public string AddressLine2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Country { get; set; }
		public string ZipCode { get; set; }
		public virtual User User { get; set; }
	}
}
