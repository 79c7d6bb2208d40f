namespace Dallerex.SyncTools.Helpers
{
    public static class AccountNameHelper
    {
        public static string UpdateAccountName(string accountName)
        {
            string updatedName = accountName.Trim().ToLowerInvariant();
            if (updatedName.StartsWith("http://"))
            {
                return "https://" + updatedName.Substring("http://".Length);
            }

            return updatedName;
        }
    }
}
