using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Dallerex.SyncTools.InstallerUI.Resources;
using Dallerex.SyncTools.InstallerUI.ViewModels;

[assembly: BootstrapperApplication(typeof(Dallerex.SyncTools.InstallerUI.CadRmsSyncToolSetupApp))]

namespace Dallerex.SyncTools.InstallerUI
{
    /// <summary>
    /// The bootstrapper application Burn creates for the CAD-RMS Sync tools bundle; its texts come
    /// from the InstallerResources.resx of this assembly.
    /// </summary>
    public class CadRmsSyncToolSetupApp : SyncToolSetupApp
    {
        public override IResourceProvider CreateResourceProvider()
        {
            return new ResourceProvider<InstallerResources>();
        }
    }
}
