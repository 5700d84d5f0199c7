// Stand-in for the obfuscator's runtime glue that the protected build carried: the start-up hook
// Obfuscator.RuntimeStartup.Initialize that AssemblyBootstrap and Bootstrap.RuntimeBootstrap call, and
// the InitializeInstance hooks of Bootstrap.RuntimeBootstrap and MetadataSupport.MetadataTokenResolver.
// They do nothing here: this build is not protected, so there is nothing to set up or decode.
namespace Obfuscator
{
    internal static class RuntimeStartup
    {
        internal static void Initialize()
        {
        }
    }
}

namespace Bootstrap
{
    internal partial class RuntimeBootstrap
    {
        private static void InitializeInstance(object instance)
        {
        }
    }
}

namespace MetadataSupport
{
    internal partial class MetadataTokenResolver
    {
        private static void InitializeInstance(object instance)
        {
        }
    }
}
