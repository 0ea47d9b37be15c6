/*
 * Supplies include files to the shader compiler through the shared Default instance. Open turns an
 * include name into a read-only file stream, and Close releases that stream when the compiler has
 * finished with it.
 */
namespace CheckEnv
{
    using SharpDX;
    using SharpDX.D3DCompiler;
    using System;
    using System.IO;

    internal class FileIncludeHandler : CallbackBase, Include
    {
        public static FileIncludeHandler Default { get; } = new FileIncludeHandler();

        public Stream Open(IncludeType type, string fileName, Stream parentStream)
        {
            // Default path of the include
            string realPath = fileName;
            // Rooted paths skip the lookup and are opened as given.
            if (!Path.IsPathRooted(realPath))
            {
                // Relative includes are looked up in the current working directory
                string testPath = Path.Combine(Environment.CurrentDirectory, fileName);
                // If the combined path does not exist, realPath stays as the original name. If
                // that file is also missing, FileStream throws, and the exception reaches the
                // compiler.
                if (File.Exists(testPath))
                {
                    realPath = testPath;
                }
            }

            return new FileStream(realPath, FileMode.Open, FileAccess.Read);
        }

        public void Close(Stream stream)
        {
            // This stream is the one Open returned.
            stream.Close();
        }
    }
}
