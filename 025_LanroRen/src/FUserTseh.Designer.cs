namespace LanroRen
{
    partial class FUserTseh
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

        private void InitializeComponent()
        {
            this.lblUser = new DevExpress.XtraEditors.LabelControl();
            this.lkUser = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTseh = new DevExpress.XtraEditors.LabelControl();
            this.lkTseh = new DevExpress.XtraEditors.LookUpEdit();
            this.btSave = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            this.lblUser.Location = new System.Drawing.Point(12, 15);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(90, 13);
            this.lblUser.Text = "Пользователь";

            this.lkUser.Location = new System.Drawing.Point(108, 12);
            this.lkUser.Name = "lkUser";
            this.lkUser.Properties.DisplayMember = "StaffName";
            this.lkUser.Properties.ValueMember = "id";
            this.lkUser.Size = new System.Drawing.Size(220, 20);
            this.lkUser.TabIndex = 0;

            this.lblTseh.Location = new System.Drawing.Point(12, 41);
            this.lblTseh.Name = "lblTseh";
            this.lblTseh.Size = new System.Drawing.Size(90, 13);
            this.lblTseh.Text = "Цех";

            this.lkTseh.Location = new System.Drawing.Point(108, 38);
            this.lkTseh.Name = "lkTseh";
            this.lkTseh.Properties.DisplayMember = "TsehName";
            this.lkTseh.Properties.ValueMember = "TsehID";
            this.lkTseh.Size = new System.Drawing.Size(220, 20);
            this.lkTseh.TabIndex = 1;

            this.btSave.Location = new System.Drawing.Point(172, 72);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 24);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "Сохранить";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);

            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(253, 72);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 24);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Отмена";

            this.AcceptButton = this.btSave;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(340, 108);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lkUser);
            this.Controls.Add(this.lblTseh);
            this.Controls.Add(this.lkTseh);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FUserTseh";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Цех пользователя";
            this.Load += new System.EventHandler(this.FUserTseh_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblUser;
        private DevExpress.XtraEditors.LookUpEdit lkUser;
        private DevExpress.XtraEditors.LabelControl lblTseh;
        private DevExpress.XtraEditors.LookUpEdit lkTseh;
        private DevExpress.XtraEditors.SimpleButton btSave;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
