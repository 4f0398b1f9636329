using System.IO;

namespace LorviTro.code.module
{
    /// <summary>
    /// The second way to read a source, by its path alone, used while Physical is set.
    /// </summary>
    public static class PhysicalSource
    {
        public static bool Physical;

        /// <summary>The size bytes from offset, zero past the end; progress is offset / length.</summary>
        public static byte[] Read(string path, long offset, int size, ref float progress)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] data = new byte[size];
                stream.Seek(offset, SeekOrigin.Begin);
                stream.Read(data, 0, size);
                progress = (float)offset / (float)stream.Length;
                return data;
            }
        }

        public static long Length(string path)
        {
            return new FileInfo(path).Length;
        }
    }
}
