namespace ZahialgaToUildver
{
    partial class FManageQuantity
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbZagvar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbOrdered = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lbNotPlanned = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tbQuantity = new DevExpress.XtraEditors.TextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "Загвар :";
            // 
            // lbZagvar
            // 
            this.lbZagvar.Location = new System.Drawing.Point(150, 12);
            this.lbZagvar.Name = "lbZagvar";
            this.lbZagvar.Size = new System.Drawing.Size(150, 13);
            this.lbZagvar.TabIndex = 11;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(130, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Өнгө :";
            // 
            // lbColor
            // 
            this.lbColor.Location = new System.Drawing.Point(150, 36);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(150, 13);
            this.lbColor.TabIndex = 13;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(130, 13);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "Размер :";
            // 
            // lbSize
            // 
            this.lbSize.Location = new System.Drawing.Point(150, 60);
            this.lbSize.Name = "lbSize";
            this.lbSize.Size = new System.Drawing.Size(150, 13);
            this.lbSize.TabIndex = 15;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 84);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(130, 13);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = "Захиалсан тоо :";
            // 
            // lbOrdered
            // 
            this.lbOrdered.Location = new System.Drawing.Point(150, 84);
            this.lbOrdered.Name = "lbOrdered";
            this.lbOrdered.Size = new System.Drawing.Size(150, 13);
            this.lbOrdered.TabIndex = 17;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 108);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(130, 13);
            this.labelControl5.TabIndex = 18;
            this.labelControl5.Text = "Т-Карт үүсээгүй тоо :";
            // 
            // lbNotPlanned
            // 
            this.lbNotPlanned.Location = new System.Drawing.Point(150, 108);
            this.lbNotPlanned.Name = "lbNotPlanned";
            this.lbNotPlanned.Size = new System.Drawing.Size(150, 13);
            this.lbNotPlanned.TabIndex = 19;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 135);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(130, 13);
            this.labelControl6.TabIndex = 20;
            this.labelControl6.Text = "* Тоо ширхэг :";
            // 
            // tbQuantity
            // 
            this.tbQuantity.Location = new System.Drawing.Point(150, 132);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Size = new System.Drawing.Size(100, 20);
            this.tbQuantity.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 37);
            this.panel1.TabIndex = 1;
            // 
            // btDone
            // 
            this.btDone.Location = new System.Drawing.Point(150, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(236, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // FManageQuantity
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(320, 203);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbZagvar);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lbColor);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lbSize);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lbOrdered);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lbNotPlanned);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.tbQuantity);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FManageQuantity";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Т-Карт үүсгэх";
            this.Load += new System.EventHandler(this.FManageQuantity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbZagvar;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbColor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lbSize;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lbOrdered;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lbNotPlanned;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit tbQuantity;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
