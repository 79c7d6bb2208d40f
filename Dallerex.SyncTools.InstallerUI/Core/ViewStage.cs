/*
 * Names the two window pages: the EULA and install progress.
 */
namespace Dallerex.SyncTools.InstallerUI.Core
{
    public enum ViewStage
    {
        EulaView = 0,
        ProgressView = 1
    }
}
