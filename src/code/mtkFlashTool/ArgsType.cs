using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace LorviTro.code.mtkFlashTool
{
    /// <summary>The device connection that the jobs hand to MuiAsync.</summary>
    public class ArgsType
    {
        public PortSignature Signature;

        public ArgsType(string portName)
        {
            this.Signature = new PortSignature(portName);
        }
    }

    /// <summary>
    /// One device over a serial port: XML commands and raw bytes go out, and the device answers
    /// each command with an ACK response carrying rawmode="true" and, once all its bytes are in,
    /// one carrying rawmode="false"; any other answer is a NAK.
    /// </summary>
    public class PortSignature
    {
        public SerialPort Hooked;

        /// <summary>How many sectors go in one write.</summary>
        public int Name = 256;

        /// <summary>The bytes that the last Begin returned.</summary>
        public byte[] Status;

        public PortSignature(string portName)
        {
            this.Hooked = new SerialPort(portName, 115200);
            this.Hooked.WriteTimeout = 10000;
            this.Hooked.Open();
        }

        /// <summary>Sends one XML command and, when wait is set, takes the device's answer.</summary>
        public void Scroll(string command, bool wait)
        {
            this.Hooked.Write(command);
            if (wait)
            {
                this.Begin();
            }
        }

        /// <summary>
        /// All bytes the device sends until it pauses; throws TimeoutException when nothing comes
        /// in time.
        /// </summary>
        public byte[] Begin()
        {
            MemoryStream received = new MemoryStream();
            byte[] buffer = new byte[65536];
            this.Hooked.ReadTimeout = 10000;
            int count = this.Hooked.Read(buffer, 0, buffer.Length);
            this.Hooked.ReadTimeout = 200;
            while (count > 0)
            {
                received.Write(buffer, 0, count);
                try
                {
                    count = this.Hooked.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    count = 0;
                }
            }
            this.Status = received.ToArray();
            return this.Status;
        }

        public void Hash(byte[] data, int offset, int count)
        {
            this.Hooked.Write(data, offset, count);
        }

        /// <summary>
        /// Reads responses until count final ACKs have come; on a NAK sets message to the
        /// responses and returns false.
        /// </summary>
        public bool Buffer(ref string message, int count)
        {
            string responses = string.Empty;
            while ((responses.Length - responses.Replace(Sticky.Mapping, string.Empty).Length) / Sticky.Mapping.Length < count)
            {
                responses += Encoding.ASCII.GetString(this.Begin());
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
