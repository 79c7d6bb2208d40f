/*
 * Reads file version strings from the version resource of assembly files on disk, either for the
 * assembly holding this code or for the process entry assembly. A null location gives "N/A" for
 * the first two properties and an empty string for the entry version.
 */
using System.Diagnostics;
using System.Reflection;

namespace Dallerex.SyncTools.Helpers
{
    public static class AssemblyVersionHelper
    {
        /// <summary>
        /// Uses the executing assembly, meaning the one containing this helper, not the running
        /// program.
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                if (assembly.Location != null)
                {
                    return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
                }

                return "N/A";
            }
        }

        public static string AssemblyVersionExcludeBuildNumber
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                if (assembly.Location != null)
                {
                    var fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
                    try
                    {
                        var versionParts = fileVersion.Split('.');
                        if (versionParts.Length >= 4)
                        {
                            fileVersion = $"{versionParts[0]}.{versionParts[1]}.{versionParts[2]}.0";
                        }

                        return fileVersion;
                    }
                    catch
                    {
                        return fileVersion;
                    }
                }

                return "N/A";
            }
        }

        public static string ExeAssemblyVersion
        {
            get
            {
                // GetEntryAssembly returns null when the process was started from unmanaged code,
                // hence the empty result.
                var assembly = Assembly.GetEntryAssembly();
                if (assembly == null || assembly.Location==null)
                {
                    return string.Empty;
                }

                return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
            }
        }
    }
}
