namespace LanroRen
{
    partial class FUNZ_detail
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
            this.lblEntry = new DevExpress.XtraEditors.LabelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            this.lblEntry.Location = new System.Drawing.Point(12, 15);
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.Size = new System.Drawing.Size(200, 13);

            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(137, 40);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 24);
            this.btCancel.Text = "Закрыть";

            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(224, 76);
            this.Controls.Add(this.lblEntry);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FUNZ_detail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Запись";
            this.Load += new System.EventHandler(this.FUNZ_detail_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblEntry;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
