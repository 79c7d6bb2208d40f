namespace Dallerex.SyncTools.InstallerUI.Resources
{
    /// <summary>
    /// Names InstallerResources.resx for ResourceProvider: the resx beside this file is embedded
    /// (LogicalName in the csproj) as "Dallerex.SyncTools.InstallerUI.Resources.InstallerResources.resources",
    /// the base name a ResourceManager built from this type looks for.
    /// </summary>
    internal sealed class InstallerResources
    {
    }
}
