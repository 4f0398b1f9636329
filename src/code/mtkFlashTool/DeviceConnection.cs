using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace LorviTro.code.mtkFlashTool
{
    /// <summary>The device connection that the jobs hand to ImageFile.</summary>
    public class DeviceConnection
    {
        public SerialDevice Device;

        public DeviceConnection(string portName)
        {
            this.Device = new SerialDevice(portName);
        }
    }

    /// <summary>
    /// One device over a serial port: XML commands and raw bytes go out, and the device answers
    /// each command with an ACK response carrying rawmode="true" and, once all its bytes are in,
    /// one carrying rawmode="false"; any other answer is a NAK.
    /// </summary>
    public class SerialDevice
    {
        public SerialPort Port;

        /// <summary>How many sectors go in one write.</summary>
        public int SectorsPerWrite = 256;

        /// <summary>The bytes that the last Receive returned.</summary>
        public byte[] Received;

        public SerialDevice(string portName)
        {
            this.Port = new SerialPort(portName, 115200);
            this.Port.WriteTimeout = 10000;
            this.Port.Open();
        }

        /// <summary>Sends one XML command and, when wait is set, takes the device's answer.</summary>
        public void SendCommand(string command, bool wait)
        {
            this.Port.Write(command);
            if (wait)
            {
                this.Receive();
            }
        }

        /// <summary>
        /// All bytes the device sends until it pauses; throws TimeoutException when nothing comes
        /// in time.
        /// </summary>
        public byte[] Receive()
        {
            MemoryStream received = new MemoryStream();
            byte[] buffer = new byte[65536];
            this.Port.ReadTimeout = 10000;
            int count = this.Port.Read(buffer, 0, buffer.Length);
            this.Port.ReadTimeout = 200;
            while (count > 0)
            {
                received.Write(buffer, 0, count);
                try
                {
                    count = this.Port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    count = 0;
                }
            }
            this.Received = received.ToArray();
            return this.Received;
        }

        public void Write(byte[] data, int offset, int count)
        {
            this.Port.Write(data, offset, count);
        }

        /// <summary>
        /// Reads responses until count final ACKs have come; on a NAK sets message to the
        /// responses and returns false.
        /// </summary>
        public bool WaitForAcks(ref string message, int count)
        {
            string responses = string.Empty;
            while ((responses.Length - responses.Replace(Sticky.Mapping, string.Empty).Length) / Sticky.Mapping.Length < count)
            {
                responses += Encoding.ASCII.GetString(this.Receive());
                if (responses.Contains("value=\"NAK\""))
                {
                    message = responses;
                    return false;
                }
            }
            return true;
        }
    }
}
