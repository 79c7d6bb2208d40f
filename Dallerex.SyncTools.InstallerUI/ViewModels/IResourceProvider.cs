/*
 * Supplies installer text and data: names, window title, EULA text and bytes, per-package
 * execution info, and tool version.
 */
namespace Dallerex.SyncTools.InstallerUI.ViewModels
{
    public interface IResourceProvider
    {
        string InstallerName { get; }
        string EulaText { get; }
        string GetExecutionInfo(string packageId);
        byte[] LoadEulaTextData();
        string WindowTitle { get; }
        string InstalledProductName { get; }
        System.Version SyncToolVersion { get; }      
    }
}
