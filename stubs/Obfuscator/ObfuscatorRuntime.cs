// Stand-in for the obfuscator's runtime glue that the protected build carried. The start-up hooks
// that AssemblyBootstrap, Bootstrap.RuntimeBootstrap and MetadataSupport.MetadataTokenResolver call
// do nothing here: this build is not protected, so there is nothing to set up or decode.
namespace btFy13pd5uf4WC4h18
{
    internal static class kgbOBx7BanbFa22Hp9
    {
        internal static void CcHZl53jD()
        {
        }
    }
}

namespace Bootstrap
{
    internal partial class RuntimeBootstrap
    {
        private static void TLAQxUSdzAtXaXjVrbSY(object instance)
        {
        }
    }
}

namespace MetadataSupport
{
    internal partial class MetadataTokenResolver
    {
        private static void MNcJsDSnGbOtEI83FpcS(object instance)
        {
        }
    }
}
