using System;

namespace FenlenixCard
{
    partial class FUpdateQuantity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUpdateQuantity));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.tbQuantity = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbWeightNew = new DevExpress.XtraEditors.TextEdit();
            this.tbWeightOld = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWeightNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWeightOld.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 125);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 36);
            this.panel1.TabIndex = 2;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(233, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(147, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // tbQuantity
            // 
            this.tbQuantity.Location = new System.Drawing.Point(136, 27);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Size = new System.Drawing.Size(166, 20);
            this.tbQuantity.TabIndex = 0;
            this.tbQuantity.EditValueChanged += new System.EventHandler(this.tbQuantity_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(57, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(73, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "* Тоо ширхэг :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(24, 82);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(106, 13);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "* Картын шинэ жин :";
            // 
            // tbWeightNew
            // 
            this.tbWeightNew.Location = new System.Drawing.Point(136, 79);
            this.tbWeightNew.Name = "tbWeightNew";
            this.tbWeightNew.Size = new System.Drawing.Size(166, 20);
            this.tbWeightNew.TabIndex = 1;
            // 
            // tbWeightOld
            // 
            this.tbWeightOld.Location = new System.Drawing.Point(136, 53);
            this.tbWeightOld.Name = "tbWeightOld";
            this.tbWeightOld.Properties.ReadOnly = true;
            this.tbWeightOld.Size = new System.Drawing.Size(166, 20);
            this.tbWeightOld.TabIndex = 11;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(22, 56);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(108, 13);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "Картын хуучин жин :";
            // 
            // FUpdateQuantity
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(314, 161);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.tbWeightOld);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbWeightNew);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbQuantity);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FUpdateQuantity";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Картын бүртгэл засах";
            this.Load += new System.EventHandler(this.FManageStep1_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWeightNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWeightOld.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.TextEdit tbQuantity;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbWeightNew;
        private DevExpress.XtraEditors.TextEdit tbWeightOld;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
