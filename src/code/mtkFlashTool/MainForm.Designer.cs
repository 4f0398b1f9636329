using System.Windows.Forms;
namespace LorviTro.code.mtkFlashTool
{
    partial class MainForm
    {
        public System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label FileLabel;
        public TextBox FileBox;
        public System.Windows.Forms.Label StartLabel;
        public TextBox StartBox;
        public System.Windows.Forms.Label CountLabel;
        public TextBox CountBox;
        public Button PortsButton;
        public Button FlashButton;
        public Button ReadButton;
        public Button UsbButton;
        public ListView Devices;
        public TreeView Hubs;
        public Timer Ticker;

        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FileLabel = new System.Windows.Forms.Label();
            this.FileBox = new TextBox();
            this.StartLabel = new System.Windows.Forms.Label();
            this.StartBox = new TextBox();
            this.CountLabel = new System.Windows.Forms.Label();
            this.CountBox = new TextBox();
            this.PortsButton = new Button();
            this.FlashButton = new Button();
            this.ReadButton = new Button();
            this.UsbButton = new Button();
            this.Devices = new ListView();
            this.Hubs = new TreeView();
            this.Ticker = new Timer(this.components);
            this.SuspendLayout();

            this.FileLabel.AutoSize = true;
            this.FileLabel.Location = new System.Drawing.Point(12, 15);
            this.FileLabel.Text = "File";
            this.FileBox.Location = new System.Drawing.Point(50, 12);
            this.FileBox.Size = new System.Drawing.Size(330, 21);
            this.StartLabel.AutoSize = true;
            this.StartLabel.Location = new System.Drawing.Point(395, 15);
            this.StartLabel.Text = "Start sector";
            this.StartBox.Location = new System.Drawing.Point(475, 12);
            this.StartBox.Size = new System.Drawing.Size(80, 21);
            this.StartBox.Text = "0";
            this.CountLabel.AutoSize = true;
            this.CountLabel.Location = new System.Drawing.Point(570, 15);
            this.CountLabel.Text = "Sectors";
            this.CountBox.Location = new System.Drawing.Point(625, 12);
            this.CountBox.Size = new System.Drawing.Size(80, 21);
            this.CountBox.Text = "0";

            this.PortsButton.Location = new System.Drawing.Point(12, 44);
            this.PortsButton.Size = new System.Drawing.Size(90, 23);
            this.PortsButton.Text = "COM ports";
            this.PortsButton.Click += new System.EventHandler(this.OpenPorts);
            this.FlashButton.Location = new System.Drawing.Point(110, 44);
            this.FlashButton.Size = new System.Drawing.Size(90, 23);
            this.FlashButton.Text = "Flash";
            this.FlashButton.Click += new System.EventHandler(this.FlashAll);
            this.ReadButton.Location = new System.Drawing.Point(208, 44);
            this.ReadButton.Size = new System.Drawing.Size(90, 23);
            this.ReadButton.Text = "Read";
            this.ReadButton.Click += new System.EventHandler(this.ReadAll);
            this.UsbButton.Location = new System.Drawing.Point(306, 44);
            this.UsbButton.Size = new System.Drawing.Size(90, 23);
            this.UsbButton.Text = "USB";
            this.UsbButton.Click += new System.EventHandler(this.ShowUsb);

            this.Devices.Location = new System.Drawing.Point(12, 78);
            this.Devices.Size = new System.Drawing.Size(693, 180);
            this.Devices.View = View.Details;
            this.Devices.FullRowSelect = true;
            this.Devices.Columns.Add("Port", 120);
            this.Devices.Columns.Add("Progress", 70);
            this.Devices.Columns.Add("Message", 400);
            this.Devices.Columns.Add("State", 90);
            this.Hubs.Location = new System.Drawing.Point(12, 268);
            this.Hubs.Size = new System.Drawing.Size(693, 180);

            this.Ticker.Interval = 250;
            this.Ticker.Tick += new System.EventHandler(this.Tick);
            this.Ticker.Enabled = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 460);
            this.Controls.AddRange(new Control[] { this.FileLabel, this.FileBox, this.StartLabel, this.StartBox, this.CountLabel, this.CountBox, this.PortsButton, this.FlashButton, this.ReadButton, this.UsbButton, this.Devices, this.Hubs });
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LorviTro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
