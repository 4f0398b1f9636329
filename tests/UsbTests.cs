using System.IO;
using System.Linq;
using LorviTro.code.mtkFlashTool;
using Xunit;

namespace LorviTro.Tests
{
    public class UsbTests
    {
        private static void Write(string root, string device, string file, string value)
        {
            Directory.CreateDirectory(Path.Combine(root, device));
            File.WriteAllText(Path.Combine(root, device, file), value + "\n");
        }

        [Fact]
        public void HubTreeRenumbersThePortsBehindAnExternalHub()
        {
            string root = DeviceStandIn.NewFolder();
            Write(root, "usb1", "maxchild", "4");
            Write(root, "1-1", "product", "Phone");
            Write(root, "1-2", "bDeviceClass", "09");
            Write(root, "1-2", "maxchild", "4");
            Write(root, "1-2.3", "product", "Modem");
            var ports = UsbPort.Scan(Path.Combine(root, "usb1"), 4);
            Assert.Equal(new[] { "Port 1: DeviceConnected - Phone", "Port 2: DeviceConnected - 1-2", "Port 3: NoDeviceConnected", "Port 4: NoDeviceConnected" }, ports.Select(port => port.Text));
            Assert.Equal(new[] { "Port 21: NoDeviceConnected", "Port 22: NoDeviceConnected", "Port 23: DeviceConnected", "Port 24: NoDeviceConnected" }, ports[1].Children.Select(port => port.Text));
        }

        [Fact]
        public void HubWhosePortQueryFailsGivesNull()
        {
            Assert.Null(UsbPort.Scan(Path.Combine(DeviceStandIn.NewFolder(), "usb1"), 4));
        }
    }
}
