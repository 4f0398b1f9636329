using LorviTro.code.module;

namespace LorviTro.code.mtkFlashTool
{
    // 添加安装服务标识
    [System.ComponentModel.RunInstaller(true)]
    public class GlobalCode : System.Configuration.Install.Installer
    {
        public System.ComponentModel.IContainer Operation;

        /// <summary>
        /// Handlers are attached here so they run in the installer's BeforeInstall and AfterInstall
        /// phases.
        /// </summary>
        public GlobalCode()
        {
            // 初始化 Container
            this.Operation = new System.ComponentModel.Container();
            this.BeforeInstall += new System.Configuration.Install.InstallEventHandler(this.Max);
            this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.Value);
        }

        // 安装后执行
        public void Value(object args, System.Configuration.Install.InstallEventArgs stream)
        {
            ObjectTypeState objectTypeState = new ObjectTypeState();
            // Both calls take the same install parameter; Copy runs before Field, which is given
            // false.
            objectTypeState.Copy(this.Context.Parameters[ScrollMouse.CalgData]);
            objectTypeState.Field(this.Context.Parameters[ScrollMouse.CalgData], false);
        }

        // 安装前执行
        public void Max(object value, System.Configuration.Install.InstallEventArgs context)
        {
        }

        // 清理资源
        protected override void Dispose(bool value)
        {
            // Only the container is disposed here, and only on an explicit dispose, before the
            // base installer releases its own resources.
            if (value && (this.Operation != null))
            {
                this.Operation.Dispose();
            }
            base.Dispose(value);
        }
    }
}
