using System.Reflection;

// ResourceProvider takes the installer's version from this file version (read as the product
// version), so it stays a plain dotted version.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
