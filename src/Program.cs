/*
 * Runs both environment checks, prints OK or FAILED for each, and returns 0 only when both pass.
 */
namespace CheckEnv
{
    using System;

    public static class Program
    {
        public static int Main()
        {
            // Both checks run before anything is printed.
            bool direct3D11 = Direct3D11Test.Test();
            bool d3dCompiler = D3DCompilerTest.Test();
            Console.WriteLine("Direct3D 11: " + (direct3D11 ? "OK" : "FAILED"));
            Console.WriteLine("D3D compiler: " + (d3dCompiler ? "OK" : "FAILED"));
            return direct3D11 && d3dCompiler ? 0 : 1;
        }
    }
}
