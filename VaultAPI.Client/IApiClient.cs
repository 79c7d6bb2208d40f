using VaultAPI.Dto;

namespace VaultAPI.Client
{
    /// <summary>
    /// Client of the cloud API as its callers use it: sign in, then check and run the CAD-RMS sync.
    /// </summary>
    public interface IApiClient
    {
        void Initialize(string serverPath, string login, string password);

        SyncResult CheckForActive();

        SyncResult SyncCadRms(SyncCadRmsDto dto);
    }
}
