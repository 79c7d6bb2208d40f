namespace Dallerex.SyncTools.Helpers
{
    public static class AccountNameHelper
    {
        public static string UpdateAccountName(string accountName)
        {
            string updatedName = accountName.Trim().ToLowerInvariant();
            if (updatedName.StartsWith("http://"))
            {
                return updatedName.Replace("http://", "https://");
            }

            return updatedName;
        }
    }
}
