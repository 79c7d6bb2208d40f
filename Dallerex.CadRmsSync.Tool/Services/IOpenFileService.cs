/*
 * File-picker contract: SelectFile reports whether a file was chosen, after which FileName holds
 * it.
 */
namespace Dallerex.CadRmsSync.Tool.Services
{
    public interface IOpenFileService
    {
        string FileName { get; }

        bool SelectFile(string fileName);
    }
}
