/*
 * Reads and writes the sync settings, and a stored file hash string.
 */
using Dallerex.CadRmsSync.Service.Dto;

namespace Dallerex.CadRmsSync.Service.Services
{
    public interface ISyncConfigurationProvider
    {
        CadRmsSyncSettings ReadSettings();

        bool WriteSettings(CadRmsSyncSettings settings);

        string ReadFileHash();

        void WriteFileHash(string fileHash);
    }
}
