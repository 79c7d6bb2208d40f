// Stand-in for the Unity Interception container extension (not served here): only what the
// service's Bootstrapper calls, AddNewExtension<Interception>().
using Unity.Extension;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Container extension that enables interception. The callers configure no interceptors or
    /// policies, so once added it leaves every registration and resolution as it is.
    /// </summary>
    public class Interception : UnityContainerExtension
    {
        protected override void Initialize()
        {
        }
    }
}
