// Stand-in for MiUSB, the Windows-only USB library, not part of the program: only the members the
// program calls, answered from Linux's USB device folders (the layout of /sys/bus/usb/devices).
// A hub path is the hub's folder: a root hub "usb1" has its ports at "1-1", "1-2", ..., a hub
// "1-2" at "1-2.1", "1-2.2", ...; the folders beside it form the tree, so any root folder can
// stand for /sys/bus/usb/devices. A failed query returns null.
using System.IO;

namespace MiUSB
{
    public enum USB_CONNECTION_STATUS
    {
        NoDeviceConnected,
        DeviceConnected
    }

    public enum USB_HUB_NODE
    {
        UsbHub,
        UsbMIParent
    }

    public struct UsbDeviceDescriptor
    {
        public string Product;
    }

    public struct UsbNodeConnectionInformation
    {
        public string DevicePath;
        public string HubPath;
        public int ConnectionIndex;
        public USB_CONNECTION_STATUS ConnectionStatus;
        public UsbDeviceDescriptor DeviceDescriptor;
        public bool DeviceIsHub;
    }

    public struct UsbNodeInformation
    {
        public string Name;
        public USB_HUB_NODE NodeType;
        public int NumberOfPorts;
    }

    public class ExternalHubInfo
    {
        public UsbNodeInformation NodeInfo;
        public UsbNodeConnectionInformation NodeConnectionInfo;
    }

    public static class USB
    {
        public static UsbNodeConnectionInformation[] GetUsbNodeConnectionInformation(string hubPath, int ports)
        {
            if (!Directory.Exists(hubPath))
            {
                return null;
            }
            UsbNodeConnectionInformation[] result = new UsbNodeConnectionInformation[ports];
            for (int port = 1; port <= ports; port++)
            {
                string device = GetExternalHubPath(hubPath, port);
                bool connected = Directory.Exists(device);
                result[port - 1] = new UsbNodeConnectionInformation
                {
                    DevicePath = hubPath,
                    HubPath = hubPath,
                    ConnectionIndex = port,
                    ConnectionStatus = connected ? USB_CONNECTION_STATUS.DeviceConnected : USB_CONNECTION_STATUS.NoDeviceConnected,
                    DeviceDescriptor = new UsbDeviceDescriptor { Product = connected ? Read(device, "product") : null },
                    DeviceIsHub = connected && Read(device, "bDeviceClass") == "09"
                };
            }
            return result;
        }

        public static UsbNodeInformation[] GetUsbNodeInformation(string hubPath)
        {
            int ports;
            if (!int.TryParse(Read(hubPath, "maxchild"), out ports) || ports == 0)
            {
                return null;
            }
            return new[] { new UsbNodeInformation { Name = Path.GetFileName(hubPath), NodeType = USB_HUB_NODE.UsbHub, NumberOfPorts = ports } };
        }

        /// <summary>The folder of the device on port index of the hub at devicePath.</summary>
        public static string GetExternalHubPath(string devicePath, int index)
        {
            string name = Path.GetFileName(devicePath);
            name = name.StartsWith("usb") ? name.Substring(3) + "-" + index : name + "." + index;
            return Path.Combine(Path.GetDirectoryName(devicePath), name);
        }

        private static string Read(string folder, string file)
        {
            string path = Path.Combine(folder, file);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }
    }
}
