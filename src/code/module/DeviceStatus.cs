using System.Collections.Generic;

namespace LorviTro.code.module
{
    /// <summary>
    /// Each device's latest progress, message and state, recorded by the jobs' threads and shown by
    /// the main window. Lock Devices to read it.
    /// </summary>
    public class DeviceStatus
    {
        public static readonly Dictionary<string, DeviceStatus> Devices = new Dictionary<string, DeviceStatus>();

        public float Progress;
        public string Message;
        public string Status;
        public bool Done;

        /// <summary>Records what is given for device; a null argument keeps the earlier value.</summary>
        public static void Update(string device, float? progress, string message, string status, bool done)
        {
            lock (Devices)
            {
                DeviceStatus item;
                if (!Devices.TryGetValue(device, out item))
                {
                    Devices[device] = item = new DeviceStatus();
                }
                item.Progress = progress ?? item.Progress;
                item.Message = message ?? item.Message;
                item.Status = status ?? item.Status;
                item.Done = done;
            }
        }
    }
}
