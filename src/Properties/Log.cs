using System;
using System.IO;

namespace LorviTro.Properties
{
    /// <summary>
    /// Appends lines to LorviTro.log beside the program. Lines from all device threads go through
    /// one lock, so a caller never meets the file in use.
    /// </summary>
    public static class Log
    {
        public static readonly string File = Path.ChangeExtension(typeof(Log).Assembly.Location, ".log");

        public static void Write(string message, bool detail)
        {
            Write(null, message, detail);
        }

        /// <summary>
        /// Logs message for device; detail marks the protocol's step-by-step lines apart from the
        /// program's own messages.
        /// </summary>
        public static void Write(string device, string message, bool detail)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}: {3}{4}", DateTime.Now, detail ? "detail" : "info", device ?? "-", message, Environment.NewLine);
            lock (File)
            {
                System.IO.File.AppendAllText(File, line);
            }
        }
    }
}
