namespace ZagvarOtherThing
{
	partial class FZagvarCode
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btDone = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.lueZagvar = new DevExpress.XtraEditors.LookUpEdit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueZagvar.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.btDone);
			this.panelControl1.Controls.Add(this.btCancel);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 50);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(340, 42);
			this.panelControl1.TabIndex = 2;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(256, 10);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Болих";
			// 
			// btDone
			// 
			this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDone.Location = new System.Drawing.Point(175, 10);
			this.btDone.Name = "btDone";
			this.btDone.Size = new System.Drawing.Size(75, 23);
			this.btDone.TabIndex = 0;
			this.btDone.Text = "Сонгох";
			this.btDone.Click += new System.EventHandler(this.btDone_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 17);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(78, 13);
			this.labelControl1.TabIndex = 3;
			this.labelControl1.Text = "Загварын код :";
			// 
			// lueZagvar
			// 
			this.lueZagvar.Location = new System.Drawing.Point(100, 14);
			this.lueZagvar.Name = "lueZagvar";
			this.lueZagvar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueZagvar.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZagvarCode", "Загварын код", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZagvarName", "Нэр", 150)});
			this.lueZagvar.Properties.DisplayMember = "ZagvarCode";
			this.lueZagvar.Properties.NullText = "";
			this.lueZagvar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.lueZagvar.Properties.ValueMember = "ZagvarID";
			this.lueZagvar.Size = new System.Drawing.Size(228, 20);
			this.lueZagvar.TabIndex = 0;
			// 
			// FZagvarCode
			// 
			this.AcceptButton = this.btDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(340, 92);
			this.Controls.Add(this.lueZagvar);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FZagvarCode";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Загвар сонгох";
			this.Load += new System.EventHandler(this.FZagvarCode_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lueZagvar.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btDone;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LookUpEdit lueZagvar;
	}
}
