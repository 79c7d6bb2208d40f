namespace VaultAPI.Dto.Cameras
{
    /// <summary>
    /// License result for applying license key
    /// </summary>
    public class LicensesResult : ResultDto
    {
        /// <summary>
        /// Amount of cameras in root organization
        /// </summary>
        public int Cameras { get; set; }
        /// <summary>
        /// Amount of licenses in license key
        /// </summary>
        public uint Licenses { get; set; }
    }
}
