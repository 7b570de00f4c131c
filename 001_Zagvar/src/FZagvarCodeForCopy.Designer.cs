using System;

namespace Zagvar
{
    partial class FZagvarCodeForCopy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.TextEdit tbNewZagvarCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lueZagvarToCopy;
        private DevExpress.XtraEditors.CheckEdit chIsCopyGeneral;
        private DevExpress.XtraEditors.CheckEdit chIsCopyColor;
        private DevExpress.XtraEditors.CheckEdit chIsCopyDamjlaga;
        private DevExpress.XtraEditors.CheckEdit chIsCopyOtherThing;
        private DevExpress.XtraEditors.CheckEdit chIsCopyTime;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FZagvarCodeForCopy));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.tbNewZagvarCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lueZagvarToCopy = new DevExpress.XtraEditors.LookUpEdit();
            this.chIsCopyGeneral = new DevExpress.XtraEditors.CheckEdit();
            this.chIsCopyColor = new DevExpress.XtraEditors.CheckEdit();
            this.chIsCopyDamjlaga = new DevExpress.XtraEditors.CheckEdit();
            this.chIsCopyOtherThing = new DevExpress.XtraEditors.CheckEdit();
            this.chIsCopyTime = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewZagvarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarToCopy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyGeneral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyDamjlaga.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyOtherThing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelControl1.Controls.Add(this.btDone);
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 196);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(388, 42);
            this.panelControl1.TabIndex = 7;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(304, 10);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btDone.Location = new System.Drawing.Point(208, 10);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(90, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Цааш";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // tbNewZagvarCode
            // 
            this.tbNewZagvarCode.Location = new System.Drawing.Point(146, 38);
            this.tbNewZagvarCode.Name = "tbNewZagvarCode";
            this.tbNewZagvarCode.Size = new System.Drawing.Size(169, 20);
            this.tbNewZagvarCode.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(36, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(104, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Шинэ загварын код:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(27, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(113, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Хуулах загварын код:";
            // 
            // lueZagvarToCopy
            // 
            this.lueZagvarToCopy.Location = new System.Drawing.Point(146, 12);
            this.lueZagvarToCopy.Name = "lueZagvarToCopy";
            this.lueZagvarToCopy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lueZagvarToCopy.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZagvarCode", "Загварын код", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZagvarName", "Нэр", 150)});
            this.lueZagvarToCopy.Properties.DisplayMember = "ZagvarCode";
            this.lueZagvarToCopy.Properties.NullText = "";
            this.lueZagvarToCopy.Properties.PopupWidth = 260;
            this.lueZagvarToCopy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueZagvarToCopy.Properties.ValueMember = "ZagvarID";
            this.lueZagvarToCopy.Size = new System.Drawing.Size(169, 20);
            this.lueZagvarToCopy.TabIndex = 0;
            this.lueZagvarToCopy.EditValueChanged += new System.EventHandler(this.lueZagvarToCopy_EditValueChanged);
            // 
            // chIsCopyGeneral
            // 
            this.chIsCopyGeneral.EditValue = true;
            this.chIsCopyGeneral.Location = new System.Drawing.Point(144, 64);
            this.chIsCopyGeneral.Name = "chIsCopyGeneral";
            this.chIsCopyGeneral.Properties.Caption = "Ерөнхий мэдээлэл хуулах бол сонго!";
            this.chIsCopyGeneral.Size = new System.Drawing.Size(232, 19);
            this.chIsCopyGeneral.TabIndex = 2;
            // 
            // chIsCopyColor
            // 
            this.chIsCopyColor.EditValue = true;
            this.chIsCopyColor.Location = new System.Drawing.Point(144, 139);
            this.chIsCopyColor.Name = "chIsCopyColor";
            this.chIsCopyColor.Properties.Caption = "Өнгө хуулах бол сонго!";
            this.chIsCopyColor.Size = new System.Drawing.Size(232, 19);
            this.chIsCopyColor.TabIndex = 5;
            // 
            // chIsCopyDamjlaga
            // 
            this.chIsCopyDamjlaga.EditValue = true;
            this.chIsCopyDamjlaga.Location = new System.Drawing.Point(144, 89);
            this.chIsCopyDamjlaga.Name = "chIsCopyDamjlaga";
            this.chIsCopyDamjlaga.Properties.Caption = "Дамжлага хуулах бол сонго!";
            this.chIsCopyDamjlaga.Size = new System.Drawing.Size(232, 19);
            this.chIsCopyDamjlaga.TabIndex = 3;
            // 
            // chIsCopyOtherThing
            // 
            this.chIsCopyOtherThing.EditValue = true;
            this.chIsCopyOtherThing.Location = new System.Drawing.Point(144, 164);
            this.chIsCopyOtherThing.Name = "chIsCopyOtherThing";
            this.chIsCopyOtherThing.Properties.Caption = "Туслах материал хуулах бол сонго!";
            this.chIsCopyOtherThing.Size = new System.Drawing.Size(232, 19);
            this.chIsCopyOtherThing.TabIndex = 6;
            // 
            // chIsCopyTime
            // 
            this.chIsCopyTime.EditValue = true;
            this.chIsCopyTime.Location = new System.Drawing.Point(144, 114);
            this.chIsCopyTime.Name = "chIsCopyTime";
            this.chIsCopyTime.Properties.Caption = "Хугацаа хуулах бол сонго!";
            this.chIsCopyTime.Size = new System.Drawing.Size(232, 19);
            this.chIsCopyTime.TabIndex = 4;
            // 
            // FZagvarCodeForCopy
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(388, 238);
            this.Controls.Add(this.chIsCopyTime);
            this.Controls.Add(this.chIsCopyOtherThing);
            this.Controls.Add(this.chIsCopyDamjlaga);
            this.Controls.Add(this.chIsCopyColor);
            this.Controls.Add(this.chIsCopyGeneral);
            this.Controls.Add(this.lueZagvarToCopy);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbNewZagvarCode);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FZagvarCodeForCopy";
            this.ShowIcon = false;
            this.Text = " Шинэ загвар өөр загвараас хуулж үүсгэх";
            this.Load += new System.EventHandler(this.FZagvarCodeForCopy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbNewZagvarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarToCopy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyGeneral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyDamjlaga.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyOtherThing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsCopyTime.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
