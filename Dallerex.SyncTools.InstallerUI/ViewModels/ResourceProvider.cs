/*
 * Reads an installer's texts, EULA document and version from the resources tied to the type
 * TResourceDictionary. Strings are read once in the constructor, while package texts and the EULA
 * bytes are looked up on each call.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace Dallerex.SyncTools.InstallerUI.ViewModels
{
    public class ResourceProvider<TResourceDictionary> : IResourceProvider
    {
        private readonly ResourceManager resourceManager;

        public ResourceProvider()
        {
            resourceManager = new ResourceManager(typeof(TResourceDictionary));

            InstallerName = resourceManager.GetString("InstallerName");
            EulaText = resourceManager.GetString("EulaText");
            WindowTitle = resourceManager.GetString("WindowTitle");
            InstalledProductName = resourceManager.GetString("InstalledProductName");

            var version = FileVersionInfo.GetVersionInfo(Assembly.GetAssembly(typeof(TResourceDictionary)).Location);
            SyncToolVersion = Version.Parse(version.ProductVersion);
        }

        public string InstallerName { get; }

        public string EulaText { get; }

        public string WindowTitle { get; }

        public string InstalledProductName { get; }

        public Version SyncToolVersion { get; }

        public string GetExecutionInfo(string packageId)
        {
            // Package id "Core" reads the key "ExecutionInfo_Core"; a missing key gives null.
            return resourceManager.GetString("ExecutionInfo_" + packageId);
        }

        public byte[] LoadEulaTextData()
        {
            var eulaDocument = resourceManager.GetObject("EulaDocument");

            if (eulaDocument == null)
            {
                throw new InvalidOperationException("EULA resource doesn't exist.");
            }

            // The cast throws if the resource is not a byte array.
            return (byte[])eulaDocument;
        }
    }
}
