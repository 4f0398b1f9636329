using System.Windows.Forms;
namespace LorviTro.code.module
{
    partial class ComPortConfig
    {
        public System.ComponentModel.IContainer Log;
        public GroupBox Bfinal;
        public Button Graphics;
        public TextBox Use;
        public TextBox Invalid;
        public TextBox Error;
        public TextBox Rows;
        public TextBox Find;
        public Label Size;
        public TextBox Mask;
        public Label Uri;
        public TextBox Measurement;
        public Label State;
        public Label Ctrl;
        public Label Conn;
        public TextBox Backward;
        public Label Site;
        public Label Verb;
        public Label Hook;

        public void From()
        {
            this.Bfinal = new GroupBox();
            this.Graphics = new Button();
            this.Rows = new TextBox();
            this.Backward = new TextBox();
            this.Error = new TextBox();
            this.Measurement = new TextBox();
            this.Invalid = new TextBox();
            this.Size = new Label();
            this.Mask = new TextBox();
            this.Uri = new Label();
            this.Use = new TextBox();
            this.State = new Label();
            this.Ctrl = new Label();
            this.Conn = new Label();
            this.Find = new TextBox();
            this.Site = new Label();
            this.Verb = new Label();
            this.Hook = new Label();

            this.Bfinal.SuspendLayout();
            this.SuspendLayout();

            this.Bfinal.Controls.Add(this.Graphics);
            this.Bfinal.Controls.Add(this.Rows);
            this.Bfinal.Controls.Add(this.Backward);
            this.Bfinal.Controls.Add(this.Error);
            this.Bfinal.Controls.Add(this.Measurement);
            this.Bfinal.Controls.Add(this.Invalid);
            this.Bfinal.Controls.Add(this.Size);
            this.Bfinal.Controls.Add(this.Mask);
            this.Bfinal.Controls.Add(this.Uri);
            this.Bfinal.Controls.Add(this.Use);
            this.Bfinal.Controls.Add(this.State);
            this.Bfinal.Controls.Add(this.Ctrl);
            this.Bfinal.Controls.Add(this.Conn);
            this.Bfinal.Controls.Add(this.Find);
            this.Bfinal.Controls.Add(this.Site);
            this.Bfinal.Controls.Add(this.Verb);
            this.Bfinal.Controls.Add(this.Hook);

            this.Bfinal.Location = new System.Drawing.Point(31, 29);
            this.Bfinal.Name = LorviTro.Properties.MngdFlags.PathCrlf;
            this.Bfinal.Size = new System.Drawing.Size(626, 320);
            this.Bfinal.TabIndex = 0;
            this.Bfinal.TabStop = false;
            this.Bfinal.Text = LorviTro.Properties.PrintPointDescriptor.DataMenu;

            this.Graphics.Location = new System.Drawing.Point(108, 271);
            this.Graphics.Name = LorviTro.code.mtkFlashTool.ListReadLic.Directory;
            this.Graphics.Size = new System.Drawing.Size(75, 23);
            this.Graphics.TabIndex = 2;
            this.Graphics.Text = EnumeratorComponent.Invocation;
            this.Graphics.UseVisualStyleBackColor = true;
            this.Graphics.Click += new System.EventHandler(this.Resolve);

            this.Rows.Location = new System.Drawing.Point(108, 28);
            this.Rows.Name = MatchData.BindingTimeout;
            this.Rows.Size = new System.Drawing.Size(68, 21);
            this.Rows.TabIndex = 1;

            this.Backward.Location = new System.Drawing.Point(108, 52);
            this.Backward.Name = StreamPreview.Finally;
            this.Backward.Size = new System.Drawing.Size(68, 21);
            this.Backward.TabIndex = 2;

            this.Error.Location = new System.Drawing.Point(108, 81);
            this.Error.Name = LorviTro.Properties.GridProcess.Cxminspacing;
            this.Error.Size = new System.Drawing.Size(68, 21);
            this.Error.TabIndex = 3;

            this.Measurement.Location = new System.Drawing.Point(108, 105);
            this.Measurement.Name = LorviTro.Properties.ManifestTransmitAttribute.Microsoft;
            this.Measurement.Size = new System.Drawing.Size(68, 21);
            this.Measurement.TabIndex = 4;

            this.Invalid.Location = new System.Drawing.Point(108, 136);
            this.Invalid.Name = LorviTro.Properties.EventFilter.Click;
            this.Invalid.Size = new System.Drawing.Size(68, 21);
            this.Invalid.TabIndex = 5;

            this.Size.AutoSize = true;
            this.Size.Location = new System.Drawing.Point(79, 218);
            this.Size.Name = LorviTro.code.mtkFlashTool.CodeParseCallback.Needs;
            this.Size.Size = new System.Drawing.Size(23, 12);
            this.Size.TabIndex = 0;
            this.Size.Text = Initialize.Account;

            this.Mask.Location = new System.Drawing.Point(108, 160);
            this.Mask.Name = LorviTro.code.mtkFlashTool.ContentImageSymbol.Location;
            this.Mask.Size = new System.Drawing.Size(68, 21);
            this.Mask.TabIndex = 6;

            this.Uri.AutoSize = true;
            this.Uri.Location = new System.Drawing.Point(79, 163);
            this.Uri.Name = LorviTro.Properties.WriteObject.Header;
            this.Uri.Size = new System.Drawing.Size(23, 12);
            this.Uri.TabIndex = 0;
            this.Uri.Text = Initialize.Account;

            this.Use.Location = new System.Drawing.Point(108, 191);
            this.Use.Name = LorviTro.code.mtkFlashTool.CellHandshake.Progress;
            this.Use.Size = new System.Drawing.Size(68, 21);
            this.Use.TabIndex = 7;

            this.State.AutoSize = true;
            this.State.Location = new System.Drawing.Point(79, 194);
            this.State.Name = LocalCancelModifier.ReadEvt;
            this.State.Size = new System.Drawing.Size(23, 12);
            this.State.TabIndex = 0;
            this.State.Text = Initialize.Account;

            this.Ctrl.AutoSize = true;
            this.Ctrl.Location = new System.Drawing.Point(79, 108);
            this.Ctrl.Name = LorviTro.Properties.CodeMessage.RegistryType;
            this.Ctrl.Size = new System.Drawing.Size(23, 12);
            this.Ctrl.TabIndex = 0;
            this.Ctrl.Text = Initialize.Account;

            this.Conn.AutoSize = true;
            this.Conn.Location = new System.Drawing.Point(79, 139);
            this.Conn.Name = LorviTro.Properties.Event.Mail;
            this.Conn.Size = new System.Drawing.Size(23, 12);
            this.Conn.TabIndex = 0;
            this.Conn.Text = Initialize.Account;

            this.Find.Location = new System.Drawing.Point(108, 215);
            this.Find.Name = LorviTro.Properties.WeakClrResult.Cannot;
            this.Find.Size = new System.Drawing.Size(68, 21);
            this.Find.TabIndex = 8;

            this.Site.AutoSize = true;
            this.Site.Location = new System.Drawing.Point(79, 84);
            this.Site.Name = DialogHeadersMessage.Smim;
            this.Site.Size = new System.Drawing.Size(23, 12);
            this.Site.TabIndex = 0;
            this.Site.Text = Initialize.Account;

            this.Verb.AutoSize = true;
            this.Verb.Location = new System.Drawing.Point(79, 55);
            this.Verb.Name = LorviTro.Properties.SignerEventLoop.Form;
            this.Verb.Size = new System.Drawing.Size(23, 12);
            this.Verb.TabIndex = 0;
            this.Verb.Text = Initialize.Account;

            this.Hook.AutoSize = true;
            this.Hook.Location = new System.Drawing.Point(79, 31);
            this.Hook.Name = LorviTro.code.mtkFlashTool.ManagerRuntimeCompleted.Provider;
            this.Hook.Size = new System.Drawing.Size(23, 12);
            this.Hook.TabIndex = 0;
            this.Hook.Text = Initialize.Account;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 372);
            this.Controls.Add(this.Bfinal);
            this.Name = LorviTro.Properties.PrintPointDescriptor.DataMenu;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = LorviTro.Properties.PrintPointDescriptor.DataMenu;
            this.Load += new System.EventHandler(this.Get);
            this.Bfinal.ResumeLayout(false);
            this.Bfinal.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
