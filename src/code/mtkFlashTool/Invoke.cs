using MiUSB;
using System;
using System.Collections.Generic;
using LorviTro.Properties;
using static LorviTro.code.module.Methods;

namespace LorviTro.code.mtkFlashTool
{
    public class Invoke
    {
        public static int Srv = 0;
        public string Browser;
        public object Error;
        public List<Invoke> Category;
        public static int Date = 0;

        public static List<Invoke> Set(string value, int @params)
        {
            if (USB.GetUsbNodeConnectionInformation(value, @params) is UsbNodeConnectionInformation[] portInfo)
            {
                List<Invoke> array = new List<Invoke>(@params);
                UsbNodeConnectionInformation[] array2 = portInfo;
                int num = 0;
                while (true)
                {
                    int num2 = num;
                    if (num >= array2.Length)
                    {
                        return array;
                    }

                    UsbNodeConnectionInformation portInfo2 = array2[num2];
                    Invoke debugging = new Invoke()
                    {
                        Browser = SerialCharVariant.Rgb + portInfo2.ConnectionIndex + ComboInfoCode.EncryptionIdentity + portInfo2.ConnectionStatus,
                        Error = portInfo2,
                        Category = null
                    };
                    if (portInfo2.ConnectionStatus == USB_CONNECTION_STATUS.DeviceConnected)
                    {
                        // Static counter, raised once for every connected device in this scan and
                        // in nested scans. It is never reset here.
                        Date++;
                        UsbNodeConnectionInformation hubPortInfo = portInfo2;
                        if (!string.IsNullOrEmpty(portInfo2.DeviceDescriptor.Product))
                        {
                            debugging.Browser = debugging.Browser + InternalSoapCheckable.Pending + portInfo2.DeviceDescriptor.Product;
                        }

                        if (hubPortInfo.DeviceIsHub)
                        {
                            string nodeName;
                            if (USB.GetUsbNodeInformation(nodeName = USB.GetExternalHubPath(portInfo2.DevicePath, portInfo2.ConnectionIndex)) is UsbNodeInformation[] nodeInfo)
                            {
                                // For a hub port, Error holds the hub's node data together with
                                // the port data, not the bare port data.
                                debugging.Error = new ExternalHubInfo
                                {
                                    NodeInfo = nodeInfo[0],
                                    NodeConnectionInfo = portInfo2
                                };
                                if (nodeInfo[0].NodeType == USB_HUB_NODE.UsbHub)
                                {
                                    // Recursion descends into the external hub; its entries go in
                                    // Category, and their indices are rewritten in the loop below.
                                    debugging.Category = Set(nodeName, nodeInfo[0].NumberOfPorts);
                                    foreach (Invoke current in debugging.Category ?? new List<Invoke>())
                                    {
                                        try
                                        {
                                            if (current != null && current.Error != null)
                                            {
                                                UsbNodeConnectionInformation nodeConnectionInfo;
                                                // A child that is itself a hub holds an
                                                // ExternalHubInfo here, not a
                                                // UsbNodeConnectionInformation, so this cast throws
                                                // and that entry keeps its own numbering.
                                                nodeConnectionInfo = (UsbNodeConnectionInformation)current.Error;
                                                nodeConnectionInfo.HubPath = value;
                                                string nowIndex2 = portInfo2.ConnectionIndex.ToString();
                                                // Renumbers a downstream port by joining the digit
                                                // strings of the parent port and the child port, so
                                                // child 3 behind parent port 2 becomes 23. Deep
                                                // nesting can give more digits than Int32 holds;
                                                // Convert then throws and the catch below logs it.
                                                nodeConnectionInfo.ConnectionIndex = Convert.ToInt32(nowIndex2 + nodeConnectionInfo.ConnectionIndex.ToString());
                                                // The edited value is stored back into Error so the
                                                // change holds whether the cast gives a copy or a
                                                // reference.
                                                current.Error = nodeConnectionInfo;
                                                current.Browser = SerialCharVariant.Rgb + nodeConnectionInfo.ConnectionIndex + ComboInfoCode.EncryptionIdentity + nodeConnectionInfo.ConnectionStatus;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Exception ex2 = ex;
                                            Log.Get(ex.Message + Accelerations + ex2.StackTrace, false);
                                        }
                                    }
                                }

                                // The hub's own name is appended only when the device gave no
                                // product string, so a label never carries both.
                                if (string.IsNullOrEmpty(portInfo2.DeviceDescriptor.Product) && !string.IsNullOrEmpty(nodeInfo[0].Name))
                                {
                                    debugging.Browser = debugging.Browser + InternalSoapCheckable.Pending + nodeInfo[0].Name;
                                }
                            }

                            // Static counter, raised for every hub port, even when the hub's node
                            // query fails.
                            Srv++;
                        }
                    }

                    array.Add(debugging);
                    num = num2 + 1;
                }
            }

            // Null means the port query for this hub failed.
            return null;
        }
    }
}
