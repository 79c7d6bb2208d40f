/*
 * Minimal location reference holding only an id and a name.
 */
using System;

namespace VaultAPI.Dto.Locations
{
    public class LocationInfoDto
    {
        public Int32 Id { get; set; }

        public String Name { get; set; }
    }
}
