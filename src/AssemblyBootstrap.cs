/// <summary>
/// Its static constructor runs the shared runtime startup routine on first use.
/// </summary>
internal class AssemblyBootstrap
{
    static AssemblyBootstrap()
    {
        Obfuscator.RuntimeStartup.Initialize();
    }
}
