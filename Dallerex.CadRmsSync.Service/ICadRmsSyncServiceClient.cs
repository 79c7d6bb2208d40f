/*
 * Sync client contract for starting and stopping, getting or setting settings, syncing now and
 * reading state.
 */
using Dallerex.CadRmsSync.Service.Dto;

namespace Dallerex.CadRmsSync.Service
{
    public interface ICadRmsSyncServiceClient
    {
         void Start();

         CadRmsSyncSettings GetSyncSettings();

         bool SetSyncSettings(CadRmsSyncSettings settings);

         bool SyncImmediately();

         SyncState GetSyncState();

         void Stop();
    }

}
