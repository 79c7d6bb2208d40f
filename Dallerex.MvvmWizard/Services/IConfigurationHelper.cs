/*
 * Reads and writes boolean settings by path, and reads take a fallback default.
 */
namespace Dallerex.MvvmWizard.Services
{
    public interface IConfigurationHelper
    {
        bool ReadBool(string path, bool defaultValue = false);
        void WriteBool(string path, bool value);
    }
}
