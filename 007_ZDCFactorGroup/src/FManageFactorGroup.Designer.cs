namespace ZDCFactorGroup {
    partial class FManageFactorGroup {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbGroupDesc = new DevExpress.XtraEditors.TextEdit();
            this.lueHead = new DevExpress.XtraEditors.LookUpEdit();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // labelControl1
            //
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Бүлэг";
            //
            // labelControl2
            //
            this.labelControl2.Location = new System.Drawing.Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Толгой бүлэг";
            //
            // tbGroupDesc
            //
            this.tbGroupDesc.Location = new System.Drawing.Point(100, 12);
            this.tbGroupDesc.Name = "tbGroupDesc";
            this.tbGroupDesc.Size = new System.Drawing.Size(260, 20);
            this.tbGroupDesc.TabIndex = 0;
            //
            // lueHead
            //
            this.lueHead.Location = new System.Drawing.Point(100, 42);
            this.lueHead.Name = "lueHead";
            this.lueHead.Size = new System.Drawing.Size(260, 20);
            this.lueHead.TabIndex = 1;
            //
            // btDone
            //
            this.btDone.Location = new System.Drawing.Point(204, 80);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(75, 23);
            this.btDone.TabIndex = 2;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            //
            // btCancel
            //
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(285, 80);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Болих";
            //
            // FManageFactorGroup
            //
            this.AcceptButton = this.btDone;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(374, 115);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbGroupDesc);
            this.Controls.Add(this.lueHead);
            this.Controls.Add(this.btDone);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FManageFactorGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FManageFactorGroup_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbGroupDesc;
        private DevExpress.XtraEditors.LookUpEdit lueHead;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
