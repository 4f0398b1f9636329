using MiUSB;
using System;
using System.Collections.Generic;
using LorviTro.Properties;
using static LorviTro.code.module.Methods;

namespace LorviTro.code.mtkFlashTool
{
    public class UsbPort
    {
        public static int HubCount = 0;
        public string Text;
        public object Info;
        public List<UsbPort> Children;
        public static int DeviceCount = 0;

        public static List<UsbPort> Scan(string hubPath, int portCount)
        {
            if (USB.GetUsbNodeConnectionInformation(hubPath, portCount) is UsbNodeConnectionInformation[] portInfos)
            {
                List<UsbPort> ports = new List<UsbPort>(portCount);
                int index = 0;
                while (true)
                {
                    if (index >= portInfos.Length)
                    {
                        return ports;
                    }

                    UsbNodeConnectionInformation portInfo = portInfos[index];
                    UsbPort port = new UsbPort()
                    {
                        Text = SerialCharVariant.Rgb + portInfo.ConnectionIndex + ComboInfoCode.EncryptionIdentity + portInfo.ConnectionStatus,
                        Info = portInfo,
                        Children = null
                    };
                    if (portInfo.ConnectionStatus == USB_CONNECTION_STATUS.DeviceConnected)
                    {
                        // Static counter, raised once for every connected device in this scan and
                        // in nested scans. It is never reset here.
                        DeviceCount++;
                        if (!string.IsNullOrEmpty(portInfo.DeviceDescriptor.Product))
                        {
                            port.Text = port.Text + InternalSoapCheckable.Pending + portInfo.DeviceDescriptor.Product;
                        }

                        if (portInfo.DeviceIsHub)
                        {
                            string externalHubPath;
                            if (USB.GetUsbNodeInformation(externalHubPath = USB.GetExternalHubPath(portInfo.DevicePath, portInfo.ConnectionIndex)) is UsbNodeInformation[] nodeInfo)
                            {
                                // For a hub port, Info holds the hub's node data together with
                                // the port data, not the bare port data.
                                port.Info = new ExternalHubInfo
                                {
                                    NodeInfo = nodeInfo[0],
                                    NodeConnectionInfo = portInfo
                                };
                                if (nodeInfo[0].NodeType == USB_HUB_NODE.UsbHub)
                                {
                                    // Recursion descends into the external hub; its entries go in
                                    // Children, and their indices are rewritten in the loop below.
                                    port.Children = Scan(externalHubPath, nodeInfo[0].NumberOfPorts);
                                    foreach (UsbPort child in port.Children ?? new List<UsbPort>())
                                    {
                                        try
                                        {
                                            if (child != null && child.Info != null)
                                            {
                                                UsbNodeConnectionInformation childInfo;
                                                // A child that is itself a hub holds an
                                                // ExternalHubInfo here, not a
                                                // UsbNodeConnectionInformation, so this cast throws
                                                // and that entry keeps its own numbering.
                                                childInfo = (UsbNodeConnectionInformation)child.Info;
                                                childInfo.HubPath = hubPath;
                                                string parentIndex = portInfo.ConnectionIndex.ToString();
                                                // Renumbers a downstream port by joining the digit
                                                // strings of the parent port and the child port, so
                                                // child 3 behind parent port 2 becomes 23. Deep
                                                // nesting can give more digits than Int32 holds;
                                                // Convert then throws and the catch below logs it.
                                                childInfo.ConnectionIndex = Convert.ToInt32(parentIndex + childInfo.ConnectionIndex.ToString());
                                                // The edited value is stored back into Info so the
                                                // change holds whether the cast gives a copy or a
                                                // reference.
                                                child.Info = childInfo;
                                                child.Text = SerialCharVariant.Rgb + childInfo.ConnectionIndex + ComboInfoCode.EncryptionIdentity + childInfo.ConnectionStatus;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Write(ex.Message + Accelerations + ex.StackTrace, false);
                                        }
                                    }
                                }

                                // The hub's own name is appended only when the device gave no
                                // product string, so a label never carries both.
                                if (string.IsNullOrEmpty(portInfo.DeviceDescriptor.Product) && !string.IsNullOrEmpty(nodeInfo[0].Name))
                                {
                                    port.Text = port.Text + InternalSoapCheckable.Pending + nodeInfo[0].Name;
                                }
                            }

                            // Static counter, raised for every hub port, even when the hub's node
                            // query fails.
                            HubCount++;
                        }
                    }

                    ports.Add(port);
                    index++;
                }
            }

            // Null means the port query for this hub failed.
            return null;
        }
    }
}
