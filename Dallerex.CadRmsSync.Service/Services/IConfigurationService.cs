/*
 * WCF service contract with the same settings, immediate-sync and state operations as
 * ICadRmsSyncServiceClient, but without Start and Stop.
 */
using System.ServiceModel;
using Dallerex.CadRmsSync.Service.Dto;

namespace Dallerex.CadRmsSync.Service.Services
{
    [ServiceContract]
    public interface IConfigurationService
    {
        [OperationContract]
        CadRmsSyncSettings GetSyncSettings();

        [OperationContract]
        bool SetSyncSettings(CadRmsSyncSettings settings);

        [OperationContract]
        bool SyncImmediately();

        [OperationContract]
        SyncState GetSyncState();
    }
}
