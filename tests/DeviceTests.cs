using System;
using System.IO;
using System.Linq;
using LorviTro.code.module;
using LorviTro.code.mtkFlashTool;
using LorviTro.Properties;
using Xunit;

namespace LorviTro.Tests
{
    /// <summary>The main window's jobs on the device stand-in, through the real device connection.</summary>
    public class DeviceTests
    {
        private static readonly MainForm Window = new MainForm();

        private static byte[] Pattern(int length, int seed)
        {
            return Enumerable.Range(0, length).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        private static string FileOf(byte[] content)
        {
            string file = DeviceStandIn.NewFolder() + "/image.bin";
            File.WriteAllBytes(file, content);
            return file;
        }

        private static DeviceStatus Row(string port)
        {
            lock (DeviceStatus.Devices)
            {
                return DeviceStatus.Devices[port];
            }
        }

        /// <summary>An Android sparse image: header, then each chunk as type, blocks and data.</summary>
        private static byte[] Sparse(ushort major, uint blockSize, params object[] chunks)
        {
            MemoryStream image = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(image);
            uint blocks = 0;
            for (int i = 0; i < chunks.Length; i += 3)
            {
                blocks += (uint)(int)chunks[i + 1];
            }
            writer.Write(SparseImageHeader.Magic);
            writer.Write(major);
            writer.Write((ushort)0);
            writer.Write((ushort)28);
            writer.Write((ushort)12);
            writer.Write(blockSize);
            writer.Write(blocks);
            writer.Write((uint)(chunks.Length / 3));
            writer.Write(0u);
            for (int i = 0; i < chunks.Length; i += 3)
            {
                byte[] data = (byte[])chunks[i + 2];
                writer.Write((ushort)(int)chunks[i]);
                writer.Write((ushort)0);
                writer.Write((uint)(int)chunks[i + 1]);
                writer.Write((uint)(12 + data.Length));
                writer.Write(data);
            }
            return image.ToArray();
        }

        private static byte[] Fill(int length)
        {
            return Enumerable.Range(0, length).Select(i => (byte)(0xA1 + i % 4)).ToArray();
        }

        [Fact]
        public void RawImageLandsAtItsStartSectorPaddedToWholeSectors()
        {
            byte[] content = Pattern(5000, 1);
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Window.Flash(device.Port, FileOf(content), "8", "0");
                Assert.Equal("Finished", Row(device.Port).Status);
                Assert.Equal(new byte[4096].Concat(content).Concat(new byte[120]), device.Bytes());
            }
        }

        [Fact]
        public void SparseImageLandsExpanded()
        {
            byte[] raw = Pattern(4096, 3);
            // The CRC chunk's body is skipped. The fill chunk's 320 sectors take two writes of 256
            // and run past the file's end.
            byte[] image = Sparse(1, 4096, 0xCAC1, 1, raw, 0xCAC4, 0, Fill(4), 0xCAC2, 40, Fill(4), 0xCAC3, 2, new byte[0]);
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Window.Flash(device.Port, FileOf(image), "0", "0");
                Assert.Equal("Finished", Row(device.Port).Status);
                Assert.Equal(raw.Concat(Fill(40 * 4096)), device.Bytes());
            }
        }

        [Theory]
        [InlineData(0xCAC1, 512)]
        [InlineData(0xCAC2, 4)]
        public void TwentiethChunkConfirmsTheLastTenBeforeTheNextJob(int lastType, int lastLength)
        {
            object[] chunks = Enumerable.Range(0, 19).SelectMany(i => new object[] { 0xCAC1, 1, Pattern(512, i) }).Concat(new object[] { lastType, 1, Fill(lastLength) }).ToArray();
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Window.Flash(device.Port, FileOf(Sparse(1, 512, chunks)), "0", "0");
                string file = DeviceStandIn.NewFolder() + "/read.bin";
                Window.Read(device.Port, file, "0", "20");
                Assert.Equal(Enumerable.Range(0, 19).SelectMany(i => Pattern(512, i)).Concat(Fill(512)), File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void SkipChunkOverFourGiBMovesTheNextChunkPastIt()
        {
            byte[] raw = Pattern(4096, 5);
            byte[] landed = new byte[4096];
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Window.Flash(device.Port, FileOf(Sparse(1, 4096, 0xCAC3, 1 << 20, new byte[0], 0xCAC1, 1, raw)), "0", "0");
                using (FileStream image = File.OpenRead(device.Image))
                {
                    image.Seek(1L << 32, SeekOrigin.Begin);
                    image.Read(landed, 0, 4096);
                }
                File.Delete(device.Image);
            }
            Assert.Equal(raw, landed);
        }

        [Fact]
        public void FillChunkAloneIsConfirmedAndLandsWhole()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Window.Flash(device.Port, FileOf(Sparse(1, 4096, 0xCAC2, 33, Fill(4))), "2", "0");
                Assert.Equal("Finished", Row(device.Port).Status);
                Assert.Equal(new byte[1024].Concat(Fill(33 * 4096)), device.Bytes());
            }
        }

        [Theory]
        [InlineData(2, 4096u, "0", StateWebMode.QueryRange, 0)]
        [InlineData(1, 1000u, "0", ConnectType.MatchByte, 0)]
        [InlineData(1, 4096u, "4", BindingStatementFilter.SpiColor, 0)]
        [InlineData(1, 4096u, "16", BindingStatementFilter.SpiColor, 1 << 20)]
        public void SparseHeaderFaultsRefuseTheImage(int major, uint blockSize, string maxSectors, string error, int skipBlocks)
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Window.Flash(device.Port, FileOf(Sparse((ushort)major, blockSize, 0xCAC3, skipBlocks, new byte[0], 0xCAC1, 1, Pattern((int)blockSize, 5))), "0", maxSectors);
                Assert.Equal(error, Row(device.Port).Message);
                Assert.Equal("Failed", Row(device.Port).Status);
                Assert.Contains(device.Port + ": " + error, File.ReadAllText(Log.File));
                Assert.Empty(device.Bytes());
            }
        }

        [Fact]
        public void ReadCopiesTheSectorsIntoTheFile()
        {
            byte[] content = Pattern(32 * 512, 9);
            using (DeviceStandIn device = new DeviceStandIn(content))
            {
                string file = DeviceStandIn.NewFolder() + "/backup/read.bin";
                Window.Read(device.Port, file, "8", "16");
                Assert.Equal("Finished", Row(device.Port).Status);
                Assert.Equal(content.Skip(8 * 512).Take(16 * 512), File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void ReadSendsTheRangeOfTheFileToThePort()
        {
            byte[] content = Pattern(1024, 11);
            using (DeviceStandIn device = new DeviceStandIn())
            {
                DeviceConnection connection = new DeviceConnection(device.Port);
                ImageFile source = new ImageFile(device.Port, FileOf(content));
                connection.Device.SendCommand(string.Format(HttpResolve.NameFile, 512, 1, 3, 0, "range"), false);
                source.SendToPort(connection.Device.Port, 256, 512);
                string message = null;
                Assert.True(connection.Device.WaitForAcks(ref message, 1));
                connection.Device.Port.Close();
                source.Close();
                Assert.Equal(content.Skip(256).Take(512), device.Bytes().Skip(3 * 512));
            }
        }
    }
}
