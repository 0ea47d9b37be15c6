/*
 * Checks Main's exit code and printed lines, and that FileIncludeHandler.Default reads relative
 * and rooted paths, closes streams and throws for missing files.
 */
namespace CheckEnv.Tests
{
    using System;
    using System.IO;
    using SharpDX.D3DCompiler;
    using Xunit;

    public class CheckEnvTests
    {
        [Fact]
        public void MainPassesBothChecks()
        {
            var output = new StringWriter();
            // Redirects console output so Main's lines can be compared; it stays redirected
            // afterwards.
            Console.SetOut(output);
            Assert.Equal(0, Program.Main());
            // Dropping carriage returns makes the comparison hold whether lines end with \r\n or
            // \n.
            Assert.Equal("Direct3D 11: OK\nD3D compiler: OK\n", output.ToString().Replace("\r", ""));
        }

        [Fact]
        public void OpenReadsRelativeAndRootedFilesAndCloseClosesThem()
        {
            // A relative GUID name resolves against the current directory and will not match an
            // existing file.
            string relative = Guid.NewGuid() + ".hlsl";
            string rooted = Path.GetTempFileName();
            File.WriteAllText(relative, "relative");
            File.WriteAllText(rooted, "rooted");
            foreach (string name in new[] { relative, rooted })
            {
                Stream stream = FileIncludeHandler.Default.Open(IncludeType.Local, name, null);
                Assert.Equal(File.ReadAllText(name), new StreamReader(stream).ReadToEnd());
                FileIncludeHandler.Default.Close(stream);
                // An unreadable stream shows Close disposed it.
                Assert.False(stream.CanRead);
                File.Delete(name);
            }
        }

        [Fact]
        public void OpenThrowsForAMissingFile()
        {
            Assert.Throws<FileNotFoundException>(() => FileIncludeHandler.Default.Open(IncludeType.Local, Guid.NewGuid() + ".hlsl", null));
        }
    }
}
