using System.Collections.Generic;

namespace VaultAPI.Dto.Cameras
{
    /// <summary>
    /// Cameras by organization result for applying license key
    /// </summary>
    public class CamerasSerialNumbersResult
    {
        /// <summary>
        /// Cameras serial numbers
        /// </summary>
        public IEnumerable<string> Cameras { get; set; }
    }
}
