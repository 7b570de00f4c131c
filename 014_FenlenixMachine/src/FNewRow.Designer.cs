namespace FenlenixMachine
{
    partial class FNewRow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNewRow));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbMachineName = new DevExpress.XtraEditors.TextEdit();
            this.lueSMG = new DevExpress.XtraEditors.LookUpEdit();
            this.btChooseSMG = new DevExpress.XtraEditors.SimpleButton();
            this.tbDesc = new DevExpress.XtraEditors.TextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbMachineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSMG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Машины нэр :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Бүлэг :";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Тайлбар :";
            // 
            // tbMachineName
            // 
            this.tbMachineName.Location = new System.Drawing.Point(96, 12);
            this.tbMachineName.Name = "tbMachineName";
            this.tbMachineName.Size = new System.Drawing.Size(252, 20);
            this.tbMachineName.TabIndex = 1;
            // 
            // lueSMG
            // 
            this.lueSMG.Location = new System.Drawing.Point(96, 38);
            this.lueSMG.Name = "lueSMG";
            this.lueSMG.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSMG.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", 100, "Бүлэг"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 100, "...")});
            this.lueSMG.Properties.DisplayMember = "GroupName";
            this.lueSMG.Properties.NullText = "";
            this.lueSMG.Properties.ValueMember = "SMGID";
            this.lueSMG.Size = new System.Drawing.Size(220, 20);
            this.lueSMG.TabIndex = 3;
            // 
            // btChooseSMG
            // 
            this.btChooseSMG.Location = new System.Drawing.Point(322, 37);
            this.btChooseSMG.Name = "btChooseSMG";
            this.btChooseSMG.Size = new System.Drawing.Size(26, 22);
            this.btChooseSMG.TabIndex = 4;
            this.btChooseSMG.Text = "...";
            this.btChooseSMG.Click += new System.EventHandler(this.btChooseSMG_Click);
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(96, 64);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(252, 20);
            this.tbDesc.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 97);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 41);
            this.panel1.TabIndex = 7;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(279, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(188, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(85, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // FNewRow
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(360, 138);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbMachineName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lueSMG);
            this.Controls.Add(this.btChooseSMG);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FNewRow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Шинэ машин бүртгэх";
            this.Load += new System.EventHandler(this.FNewRow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbMachineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSMG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tbMachineName;
        private DevExpress.XtraEditors.LookUpEdit lueSMG;
        private DevExpress.XtraEditors.SimpleButton btChooseSMG;
        private DevExpress.XtraEditors.TextEdit tbDesc;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
    }
}
