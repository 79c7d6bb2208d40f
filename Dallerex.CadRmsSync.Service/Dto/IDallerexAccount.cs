/*
 * Account name and access token pair, implemented by CadRmsSyncSettings.
 */
namespace Dallerex.CadRmsSync.Service.Dto
{
    public interface IDallerexAccount
    {
        string AccountName { get; set; }

        string AccessToken { get; set; }
    }
}
