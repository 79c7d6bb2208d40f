/*
 * License counts, where HasFreeLicenses means used is below total, so 5 of 5 or 0 of 0 gives
 * false.
 */
namespace BusinessModel.User
{
    public class RedactLicenseInfoModel
    {
        public uint LicensesAmount { get; set; }

        public uint UsedLicensesAmount { get; set; }

        public bool HasFreeLicenses => UsedLicensesAmount < LicensesAmount;
    }
}
