/*
 * Start-up hooks the uploaders call before their first use. The client ships no assemblies embedded
 * as resources and needs no runtime set-up, so both hooks have nothing to install.
 */
namespace Bootstrap
{
    internal static class EmbeddedAssemblyLoader
    {
        /// <summary>Resolver for assemblies embedded as resources: none are embedded in this build.</summary>
        internal static void EnsureInstalled()
        {
        }
    }
}

namespace AppBootstrapper
{
    internal static class Bootstrapper
    {
        /// <summary>Runtime set-up entry: nothing to set up in this build.</summary>
        internal static void Initialize()
        {
        }
    }
}
