namespace ZDCostFactor
{
    partial class FManageCost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageCost));
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.btChooseSize = new DevExpress.XtraEditors.SimpleButton();
            this.lueSize = new DevExpress.XtraEditors.LookUpEdit();
            this.tbCost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lueZVG = new DevExpress.XtraEditors.LookUpEdit();
            this.chbIsOne = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbWorkMinute = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZVG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWorkMinute.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.CustomizationFormText = "panel1item";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem7.Name = "panel1item";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem7.Size = new System.Drawing.Size(397, 47);
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem7.Text = "panel1item";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 158);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 36);
            this.panel1.TabIndex = 5;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(325, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(238, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // btChooseSize
            // 
            this.btChooseSize.Location = new System.Drawing.Point(292, 12);
            this.btChooseSize.Name = "btChooseSize";
            this.btChooseSize.Size = new System.Drawing.Size(39, 22);
            this.btChooseSize.TabIndex = 5;
            this.btChooseSize.Text = "...";
            this.btChooseSize.Click += new System.EventHandler(this.btChooseSize_Click);
            // 
            // lueSize
            // 
            this.lueSize.Location = new System.Drawing.Point(167, 12);
            this.lueSize.Name = "lueSize";
            this.lueSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSize.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size", "Хэмжээ", 100)});
            this.lueSize.Properties.DisplayMember = "Size";
            this.lueSize.Properties.NullText = "";
            this.lueSize.Properties.ValueMember = "ClothesSizeID";
            this.lueSize.Size = new System.Drawing.Size(119, 20);
            this.lueSize.TabIndex = 0;
            // 
            // tbCost
            // 
            this.tbCost.Location = new System.Drawing.Point(167, 89);
            this.tbCost.Name = "tbCost";
            this.tbCost.Size = new System.Drawing.Size(164, 20);
            this.tbCost.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(114, 92);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "* Өртөг :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(64, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(97, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "* Хэмжээ (размер) :";
            // 
            // lueZVG
            // 
            this.lueZVG.Location = new System.Drawing.Point(212, 63);
            this.lueZVG.Name = "lueZVG";
            this.lueZVG.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueZVG.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Бүлэг", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Descending)});
            this.lueZVG.Properties.DisplayMember = "name";
            this.lueZVG.Properties.NullText = "";
            this.lueZVG.Properties.ValueMember = "id";
            this.lueZVG.Size = new System.Drawing.Size(119, 20);
            this.lueZVG.TabIndex = 2;
            // 
            // chbIsOne
            // 
            this.chbIsOne.Location = new System.Drawing.Point(165, 38);
            this.chbIsOne.Name = "chbIsOne";
            this.chbIsOne.Properties.Caption = "Өнгө хамаарахгүй:";
            this.chbIsOne.Size = new System.Drawing.Size(115, 19);
            this.chbIsOne.TabIndex = 1;
            this.chbIsOne.CheckedChanged += new System.EventHandler(this.chbIsOne_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(88, 118);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 13);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "* Хийх минут :";
            // 
            // tbWorkMinute
            // 
            this.tbWorkMinute.Location = new System.Drawing.Point(167, 115);
            this.tbWorkMinute.Name = "tbWorkMinute";
            this.tbWorkMinute.Size = new System.Drawing.Size(164, 20);
            this.tbWorkMinute.TabIndex = 4;
            // 
            // FManageCost
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(406, 194);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.tbWorkMinute);
            this.Controls.Add(this.chbIsOne);
            this.Controls.Add(this.lueZVG);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbCost);
            this.Controls.Add(this.btChooseSize);
            this.Controls.Add(this.lueSize);
            this.MaximizeBox = false;
            this.Name = "FManageCost";
            this.ShowIcon = false;
            this.Text = "Хүчин зүйлийн үнэлгээ (өртөг)";
            this.Load += new System.EventHandler(this.FNewWeight_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZVG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsOne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWorkMinute.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.TextEdit tbCost;
        private DevExpress.XtraEditors.LookUpEdit lueSize;
        private DevExpress.XtraEditors.SimpleButton btChooseSize;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lueZVG;
        private DevExpress.XtraEditors.CheckEdit chbIsOne;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tbWorkMinute;
    }
}
