/*
 * Checks whether the shader compiler works by compiling an empty compute shader for the cs_5_0
 * profile. The method returns true if compilation succeeds, and false on any exception.
 */
namespace CheckEnv
{
    using SharpDX.D3DCompiler;
    using SharpDX.Direct3D;

    public static class D3DCompilerTest
    {
        public static bool Test()
        {
            try
            {
                // The shader has no #include, so FileIncludeHandler.Default is never asked to open
                // a file here.
                const string Source = @"[numthreads(1, 1, 1)] void CSMain(uint3 DTid : SV_DispatchThreadID) { }";
                ShaderBytecode.Compile(
                    Source,
                    "CSMain",
                    "cs_5_0",
                    ShaderFlags.None,
                    EffectFlags.None,
                    new ShaderMacro[0],
                    FileIncludeHandler.Default,
                    "unknown");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
