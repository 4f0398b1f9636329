using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LorviTro.code.module;
using LorviTro.Properties;
using MiUSB;
using static LorviTro.code.module.Methods;

namespace LorviTro.code.mtkFlashTool
{
    /// <summary>
    /// The main window: a row for each port of the saved COM port list, the jobs that run on each
    /// of them, and the USB port tree of the hub that the UsbHub setting names.
    /// </summary>
    public partial class MainForm : BaseForm
    {
        public const string SectorSize = "512";
        public const string Partition = "0";
        public const string UsbHub = "UsbHub";

        public MainForm()
        {
            InitializeComponent();
            this.Reload();
        }

        /// <summary>Makes one row for each port of the saved list.</summary>
        public void Reload()
        {
            this.Devices.Items.Clear();
            foreach (string port in DataAccess.Read(ActionData.Week).Split(new[] { WebFiltersAsync.FlagsGet }, StringSplitOptions.RemoveEmptyEntries))
            {
                this.Devices.Items.Add(new ListViewItem(new[] { port, string.Empty, string.Empty, string.Empty }));
            }
        }

        public void OpenPorts(object sender, EventArgs e)
        {
            using (ComPortConfig config = new ComPortConfig())
            {
                config.ShowDialog(this);
            }
            this.Reload();
        }

        public void FlashAll(object sender, EventArgs e)
        {
            this.Start("Flash", this.Flash);
        }

        public void ReadAll(object sender, EventArgs e)
        {
            this.Start("Read", this.Read);
        }

        /// <summary>Runs job on a thread of its own for each listed port, with the boxes' values.</summary>
        private void Start(string name, Action<string, string, string, string> job)
        {
            string file = Path.GetFullPath(this.FileBox.Text);
            string start = this.StartBox.Text;
            string count = this.CountBox.Text;
            this.SetStatusText(name + " " + file);
            foreach (ListViewItem row in this.Devices.Items)
            {
                string port = row.Text;
                new Thread(() => job(port, file, start, count)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Writes file to the device on port from sector start: an Android sparse image expanded,
        /// within count sectors when count is not 0, any other file whole.
        /// </summary>
        public void Flash(string port, string file, string start, string count)
        {
            this.Run(port, connection =>
            {
                ImageFile image = new ImageFile(port, file);
                try
                {
                    int read = 0;
                    string label = Path.GetFileNameWithoutExtension(file);
                    if (BitConverter.ToUInt32(image.ReadBlock(0, 4, ref read), 0) == SparseImageHeader.Magic)
                    {
                        image.WriteSparse(connection, start, count, "0", "0", SectorSize, Partition, label);
                    }
                    else
                    {
                        image.WriteSectors(connection, start, "0", "0", "0", "0", SectorSize, Partition, label, true, 1);
                    }
                }
                finally
                {
                    image.Close();
                }
            });
        }

        /// <summary>Reads count sectors from sector start of the device on port into file.</summary>
        public void Read(string port, string file, string start, string count)
        {
            this.Run(port, connection =>
            {
                ImageFile target = new ImageFile(port, file, true);
                try
                {
                    target.ReadSectors(connection, start, count, "0", "0", Path.GetFileNameWithoutExtension(file), "0", SectorSize, Partition, Path.GetFileName(file), false, null);
                }
                finally
                {
                    target.Close();
                }
            });
        }

        /// <summary>
        /// Opens the device on port, runs job, closes the port and records how the job ended in the
        /// port's row and, on an error, in the log.
        /// </summary>
        private void Run(string port, Action<DeviceConnection> job)
        {
            try
            {
                DeviceConnection connection = new DeviceConnection(port);
                try
                {
                    job(connection);
                }
                finally
                {
                    connection.Device.Port.Close();
                }
                DeviceStatus.Update(port, 1f, "Done", "Finished", true);
            }
            catch (Exception ex)
            {
                Log.Write(port, ex.Message + Accelerations + ex.StackTrace, false);
                DeviceStatus.Update(port, null, ex.Message, "Failed", true);
            }
        }

        /// <summary>Fills the tree with the ports of the hub that the UsbHub setting names.</summary>
        public void ShowUsb(object sender, EventArgs e)
        {
            string hub = DataAccess.Read(UsbHub);
            this.SetStatusText("USB " + hub);
            UsbNodeInformation[] node = USB.GetUsbNodeInformation(hub);
            List<UsbPort> ports = node == null ? null : UsbPort.Scan(hub, node[0].NumberOfPorts);
            this.Hubs.Nodes.Clear();
            if (ports == null)
            {
                this.Hubs.Nodes.Add("No USB hub at " + hub);
                return;
            }
            this.Fill(this.Hubs.Nodes, ports);
            this.Hubs.ExpandAll();
        }

        private void Fill(TreeNodeCollection nodes, List<UsbPort> ports)
        {
            foreach (UsbPort port in ports)
            {
                TreeNode node = nodes.Add(port.Text);
                if (port.Children != null)
                {
                    this.Fill(node.Nodes, port.Children);
                }
            }
        }

        private void Tick(object sender, EventArgs e)
        {
            this.UpdateView();
        }

        /// <summary>Shows each row's latest progress, message and state, and the window's text.</summary>
        public override void UpdateView()
        {
            lock (DeviceStatus.Devices)
            {
                foreach (ListViewItem row in this.Devices.Items)
                {
                    DeviceStatus item;
                    if (DeviceStatus.Devices.TryGetValue(row.Text, out item))
                    {
                        row.SubItems[1].Text = item.Progress.ToString("P0");
                        row.SubItems[2].Text = item.Message;
                        row.SubItems[3].Text = item.Status;
                    }
                }
            }
            this.Text = "LorviTro " + this.GetStatusText();
        }
    }
}
