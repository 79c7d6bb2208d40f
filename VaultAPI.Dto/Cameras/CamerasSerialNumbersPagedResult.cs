namespace VaultAPI.Dto.Cameras
{
    /// <summary>
    /// Cameras by organization result for applying license key (using paging mechanics)
    /// </summary>
    public class CamerasSerialNumbersPagedResult : CamerasSerialNumbersResult
    {
        /// <summary>
        /// Cameras count
        /// </summary>
        public int TotalItemsCount { get; set; }
    }
}
