using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorviTro.Tests
{
    /// <summary>Runs stubs/bin/device on a disk image file of its own for one test.</summary>
    public sealed class DeviceStandIn : IDisposable
    {
        public readonly string Image = NewFolder() + "/device.img";
        public readonly string Port;
        private readonly Process process;

        public DeviceStandIn(byte[] content = null)
        {
            File.WriteAllBytes(this.Image, content ?? new byte[0]);
            this.Port = this.Image + ".port";
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs/bin")))
            {
                stubs = Path.GetDirectoryName(stubs);
            }
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(stubs, "stubs/bin/device"), this.Image + " " + this.Port) { UseShellExecute = false, RedirectStandardOutput = true };
            this.process = Process.Start(start);
            this.process.StandardOutput.ReadLine();
        }

        public byte[] Bytes()
        {
            return File.ReadAllBytes(this.Image);
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public void Dispose()
        {
            this.process.Kill();
            this.process.WaitForExit();
        }
    }
}
