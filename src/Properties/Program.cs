using System;
using System.Windows.Forms;
using LorviTro.code.module;
using LorviTro.code.mtkFlashTool;

namespace LorviTro.Properties
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Visual styles and text rendering must be set before the first window is created, or
            // the call throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = new MainForm();
            
            var settings = Settings.Default;
            
            // The message loop runs until mainForm closes.
            Application.Run(mainForm);
        }
    }
}
