using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorviTro.code.module;
using LorviTro.code.mtkFlashTool;
using LorviTro.Properties;
using Xunit;

namespace LorviTro.Tests
{
    public class WindowTests
    {
        /// <summary>Runs act on the first open form of type T once the message loop is idle.</summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form != null)
                {
                    Application.Idle -= idle;
                    act(form);
                }
            };
            Application.Idle += idle;
        }

        [Fact]
        public void StartOpensTheMainWindow()
        {
            DataAccess.Save(ActionData.Week, "COM1");
            string[] rows = null;
            WhenShown<MainForm>(window =>
            {
                rows = window.Devices.Items.Cast<ListViewItem>().Select(row => row.Text).ToArray();
                window.Close();
            });
            Program.Main();
            Assert.Equal(new[] { "COM1" }, rows);
        }

        [Fact]
        public void ComPortsAreSavedSortedAndReloadedIntoTheFirstBoxes()
        {
            DataAccess.Save(ActionData.Week, string.Empty);
            MainForm window = new MainForm();
            WhenShown<ComPortConfig>(dialog =>
            {
                dialog.txtPort1.Text = "COM9";
                dialog.txtPort3.Text = "COM3 ";
                dialog.btnSave.PerformClick();
            });
            window.OpenPorts(null, EventArgs.Empty);
            Assert.Equal("COM3,COM9", DataAccess.Read(ActionData.Week));
            Assert.Equal(new[] { "COM3", "COM9" }, window.Devices.Items.Cast<ListViewItem>().Select(row => row.Text));

            string[] boxes = null;
            WhenShown<ComPortConfig>(dialog =>
            {
                boxes = new[] { dialog.txtPort1.Text, dialog.txtPort2.Text, dialog.txtPort3.Text };
                dialog.Close();
            });
            window.OpenPorts(null, EventArgs.Empty);
            Assert.Equal(new[] { "COM3", "COM9", string.Empty }, boxes);
        }

        [Fact]
        public void WindowTextShowsTheLastStatusText()
        {
            MainForm window = new MainForm();
            window.SetStatusText("USB usb1");
            window.UpdateView();
            Assert.Equal("LorviTro USB usb1", window.Text);
        }

        /// <summary>The installer host's part, which Mono's InstallUtil does not do.</summary>
        private class InstallerHost : ProjectInstaller
        {
            public void RaiseAfterInstall(string folder)
            {
                this.Context = new InstallContext();
                this.Context.Parameters[ScrollMouse.CalgData] = folder;
                this.OnAfterInstall(new Hashtable());
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AfterInstallLeavesAWritableSettingsFileThatKeepsASavedOne(bool saved)
        {
            string folder = DeviceStandIn.NewFolder();
            string file = Path.Combine(folder, Path.GetFileName(DataAccess.SettingsFile));
            if (saved)
            {
                File.WriteAllText(file, "saved COM3,COM9");
                File.SetAttributes(file, FileAttributes.ReadOnly);
            }
            new InstallerHost().RaiseAfterInstall(folder);
            Assert.Equal(saved ? "saved COM3,COM9" : File.ReadAllText(DataAccess.SettingsFile), File.ReadAllText(file));
            Assert.Equal((FileAttributes)0, File.GetAttributes(file) & FileAttributes.ReadOnly);
        }
    }
}
