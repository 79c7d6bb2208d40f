/*
 * Names installer states: EULA, installing, cancelling, completed, or error.
 */
namespace Dallerex.SyncTools.InstallerUI.Core
{
    public enum InstallState
    {
        Eula = 0,
        Installing,
        Cancelling,
        Completed,
        Error
    }
}
