using System.Windows.Forms;
namespace LorviTro.code.module
{
    partial class ComPortConfig
    {
        public System.ComponentModel.IContainer components;
        public GroupBox groupPorts;
        public Button btnSave;
        public TextBox txtPort7;
        public TextBox txtPort5;
        public TextBox txtPort3;
        public TextBox txtPort1;
        public TextBox txtPort8;
        public Label lblPort8;
        public TextBox txtPort6;
        public Label lblPort6;
        public TextBox txtPort4;
        public Label lblPort7;
        public Label lblPort4;
        public Label lblPort5;
        public TextBox txtPort2;
        public Label lblPort3;
        public Label lblPort2;
        public Label lblPort1;

        public void InitializeComponent()
        {
            this.groupPorts = new GroupBox();
            this.btnSave = new Button();
            this.txtPort1 = new TextBox();
            this.txtPort2 = new TextBox();
            this.txtPort3 = new TextBox();
            this.txtPort4 = new TextBox();
            this.txtPort5 = new TextBox();
            this.lblPort8 = new Label();
            this.txtPort6 = new TextBox();
            this.lblPort6 = new Label();
            this.txtPort7 = new TextBox();
            this.lblPort7 = new Label();
            this.lblPort4 = new Label();
            this.lblPort5 = new Label();
            this.txtPort8 = new TextBox();
            this.lblPort3 = new Label();
            this.lblPort2 = new Label();
            this.lblPort1 = new Label();

            this.groupPorts.SuspendLayout();
            this.SuspendLayout();

            this.groupPorts.Controls.Add(this.btnSave);
            this.groupPorts.Controls.Add(this.txtPort1);
            this.groupPorts.Controls.Add(this.txtPort2);
            this.groupPorts.Controls.Add(this.txtPort3);
            this.groupPorts.Controls.Add(this.txtPort4);
            this.groupPorts.Controls.Add(this.txtPort5);
            this.groupPorts.Controls.Add(this.lblPort8);
            this.groupPorts.Controls.Add(this.txtPort6);
            this.groupPorts.Controls.Add(this.lblPort6);
            this.groupPorts.Controls.Add(this.txtPort7);
            this.groupPorts.Controls.Add(this.lblPort7);
            this.groupPorts.Controls.Add(this.lblPort4);
            this.groupPorts.Controls.Add(this.lblPort5);
            this.groupPorts.Controls.Add(this.txtPort8);
            this.groupPorts.Controls.Add(this.lblPort3);
            this.groupPorts.Controls.Add(this.lblPort2);
            this.groupPorts.Controls.Add(this.lblPort1);

            this.groupPorts.Location = new System.Drawing.Point(31, 29);
            this.groupPorts.Name = LorviTro.Properties.MngdFlags.PathCrlf;
            this.groupPorts.Size = new System.Drawing.Size(626, 320);
            this.groupPorts.TabIndex = 0;
            this.groupPorts.TabStop = false;
            this.groupPorts.Text = LorviTro.Properties.PrintPointDescriptor.DataMenu;

            this.btnSave.Location = new System.Drawing.Point(108, 271);
            this.btnSave.Name = LorviTro.code.mtkFlashTool.ListReadLic.Directory;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = EnumeratorComponent.Invocation;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.txtPort1.Location = new System.Drawing.Point(108, 28);
            this.txtPort1.Name = MatchData.BindingTimeout;
            this.txtPort1.Size = new System.Drawing.Size(68, 21);
            this.txtPort1.TabIndex = 1;

            this.txtPort2.Location = new System.Drawing.Point(108, 52);
            this.txtPort2.Name = StreamPreview.Finally;
            this.txtPort2.Size = new System.Drawing.Size(68, 21);
            this.txtPort2.TabIndex = 2;

            this.txtPort3.Location = new System.Drawing.Point(108, 81);
            this.txtPort3.Name = LorviTro.Properties.GridProcess.Cxminspacing;
            this.txtPort3.Size = new System.Drawing.Size(68, 21);
            this.txtPort3.TabIndex = 3;

            this.txtPort4.Location = new System.Drawing.Point(108, 105);
            this.txtPort4.Name = LorviTro.Properties.ManifestTransmitAttribute.Microsoft;
            this.txtPort4.Size = new System.Drawing.Size(68, 21);
            this.txtPort4.TabIndex = 4;

            this.txtPort5.Location = new System.Drawing.Point(108, 136);
            this.txtPort5.Name = LorviTro.Properties.EventFilter.Click;
            this.txtPort5.Size = new System.Drawing.Size(68, 21);
            this.txtPort5.TabIndex = 5;

            this.lblPort8.AutoSize = true;
            this.lblPort8.Location = new System.Drawing.Point(79, 218);
            this.lblPort8.Name = LorviTro.code.mtkFlashTool.CodeParseCallback.Needs;
            this.lblPort8.Size = new System.Drawing.Size(23, 12);
            this.lblPort8.TabIndex = 0;
            this.lblPort8.Text = Initialize.Account;

            this.txtPort6.Location = new System.Drawing.Point(108, 160);
            this.txtPort6.Name = LorviTro.code.mtkFlashTool.ContentImageSymbol.Location;
            this.txtPort6.Size = new System.Drawing.Size(68, 21);
            this.txtPort6.TabIndex = 6;

            this.lblPort6.AutoSize = true;
            this.lblPort6.Location = new System.Drawing.Point(79, 163);
            this.lblPort6.Name = LorviTro.Properties.WriteObject.Header;
            this.lblPort6.Size = new System.Drawing.Size(23, 12);
            this.lblPort6.TabIndex = 0;
            this.lblPort6.Text = Initialize.Account;

            this.txtPort7.Location = new System.Drawing.Point(108, 191);
            this.txtPort7.Name = LorviTro.code.mtkFlashTool.CellHandshake.Progress;
            this.txtPort7.Size = new System.Drawing.Size(68, 21);
            this.txtPort7.TabIndex = 7;

            this.lblPort7.AutoSize = true;
            this.lblPort7.Location = new System.Drawing.Point(79, 194);
            this.lblPort7.Name = LocalCancelModifier.ReadEvt;
            this.lblPort7.Size = new System.Drawing.Size(23, 12);
            this.lblPort7.TabIndex = 0;
            this.lblPort7.Text = Initialize.Account;

            this.lblPort4.AutoSize = true;
            this.lblPort4.Location = new System.Drawing.Point(79, 108);
            this.lblPort4.Name = LorviTro.Properties.CodeMessage.RegistryType;
            this.lblPort4.Size = new System.Drawing.Size(23, 12);
            this.lblPort4.TabIndex = 0;
            this.lblPort4.Text = Initialize.Account;

            this.lblPort5.AutoSize = true;
            this.lblPort5.Location = new System.Drawing.Point(79, 139);
            this.lblPort5.Name = LorviTro.Properties.Event.Mail;
            this.lblPort5.Size = new System.Drawing.Size(23, 12);
            this.lblPort5.TabIndex = 0;
            this.lblPort5.Text = Initialize.Account;

            this.txtPort8.Location = new System.Drawing.Point(108, 215);
            this.txtPort8.Name = LorviTro.Properties.WeakClrResult.Cannot;
            this.txtPort8.Size = new System.Drawing.Size(68, 21);
            this.txtPort8.TabIndex = 8;

            this.lblPort3.AutoSize = true;
            this.lblPort3.Location = new System.Drawing.Point(79, 84);
            this.lblPort3.Name = DialogHeadersMessage.Smim;
            this.lblPort3.Size = new System.Drawing.Size(23, 12);
            this.lblPort3.TabIndex = 0;
            this.lblPort3.Text = Initialize.Account;

            this.lblPort2.AutoSize = true;
            this.lblPort2.Location = new System.Drawing.Point(79, 55);
            this.lblPort2.Name = LorviTro.Properties.SignerEventLoop.Form;
            this.lblPort2.Size = new System.Drawing.Size(23, 12);
            this.lblPort2.TabIndex = 0;
            this.lblPort2.Text = Initialize.Account;

            this.lblPort1.AutoSize = true;
            this.lblPort1.Location = new System.Drawing.Point(79, 31);
            this.lblPort1.Name = LorviTro.code.mtkFlashTool.ManagerRuntimeCompleted.Provider;
            this.lblPort1.Size = new System.Drawing.Size(23, 12);
            this.lblPort1.TabIndex = 0;
            this.lblPort1.Text = Initialize.Account;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 372);
            this.Controls.Add(this.groupPorts);
            this.Name = LorviTro.Properties.PrintPointDescriptor.DataMenu;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = LorviTro.Properties.PrintPointDescriptor.DataMenu;
            this.Load += new System.EventHandler(this.ComPortConfig_Load);
            this.groupPorts.ResumeLayout(false);
            this.groupPorts.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
