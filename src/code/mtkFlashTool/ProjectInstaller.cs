using LorviTro.code.module;

namespace LorviTro.code.mtkFlashTool
{
    // 添加安装服务标识
    [System.ComponentModel.RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        public System.ComponentModel.IContainer components;

        /// <summary>
        /// Handlers are attached here so they run in the installer's BeforeInstall and AfterInstall
        /// phases.
        /// </summary>
        public ProjectInstaller()
        {
            // 初始化 Container
            this.components = new System.ComponentModel.Container();
            this.BeforeInstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_BeforeInstall);
            this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_AfterInstall);
        }

        // 安装后执行
        public void ProjectInstaller_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
            InstalledSettings installedSettings = new InstalledSettings();
            // Both calls take the same install parameter; Copy runs before SetReadOnly, which is
            // given false.
            installedSettings.Copy(this.Context.Parameters[ScrollMouse.CalgData]);
            installedSettings.SetReadOnly(this.Context.Parameters[ScrollMouse.CalgData], false);
        }

        // 安装前执行
        public void ProjectInstaller_BeforeInstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
        }

        // 清理资源
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here, and only on an explicit dispose, before the
            // base installer releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
