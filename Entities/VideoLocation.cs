/*
 * Stores a geographic point as longitude and latitude, with a postal address split into two lines,
 * city, state, country and zip.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class VideoLocation
    {
        [Key]
        public int VideoLocationId { get; set; }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public string ZipCode { get; set; }
    }
}
