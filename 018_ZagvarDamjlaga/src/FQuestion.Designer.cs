namespace ZagvarDamjlaga
{
    partial class FQuestion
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
            this.lbMessage = new DevExpress.XtraEditors.LabelControl();
            this.chbRepeatForRest = new DevExpress.XtraEditors.CheckEdit();
            this.btYes = new DevExpress.XtraEditors.SimpleButton();
            this.btNo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chbRepeatForRest.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbMessage.Location = new System.Drawing.Point(12, 12);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(336, 30);
            this.lbMessage.TabIndex = 0;
            // 
            // chbRepeatForRest
            // 
            this.chbRepeatForRest.Location = new System.Drawing.Point(10, 48);
            this.chbRepeatForRest.Name = "chbRepeatForRest";
            this.chbRepeatForRest.Properties.Caption = "Сонгогдсон бусад загваруудад энэ өөрчлөлтийг давтан хийе";
            this.chbRepeatForRest.Size = new System.Drawing.Size(338, 19);
            this.chbRepeatForRest.TabIndex = 1;
            // 
            // btYes
            // 
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.Location = new System.Drawing.Point(192, 80);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(75, 23);
            this.btYes.TabIndex = 2;
            this.btYes.Text = "Тийм";
            // 
            // btNo
            // 
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btNo.Location = new System.Drawing.Point(273, 80);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(75, 23);
            this.btNo.TabIndex = 3;
            this.btNo.Text = "Үгүй";
            // 
            // FQuestion
            // 
            this.AcceptButton = this.btYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(360, 115);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.chbRepeatForRest);
            this.Controls.Add(this.lbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FQuestion";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Лавлагаа";
            this.Load += new System.EventHandler(this.FQuestion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chbRepeatForRest.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbMessage;
        private DevExpress.XtraEditors.CheckEdit chbRepeatForRest;
        private DevExpress.XtraEditors.SimpleButton btYes;
        private DevExpress.XtraEditors.SimpleButton btNo;
    }
}
