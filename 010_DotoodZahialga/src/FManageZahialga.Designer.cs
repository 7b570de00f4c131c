namespace DotoodZahialga
{
    partial class FManageZahialga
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageZahialga));
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbWarning = new DevExpress.XtraEditors.LabelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.dtpDate = new DevExpress.XtraEditors.DateEdit();
            this.memoDesc = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chbIsProductsBelenClothes = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.chbIsHereglegch = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dtDateToEndFenlenix = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dtDateToEndOyox = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dtDateToEnd = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsProductsBelenClothes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsHereglegch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndFenlenix.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndFenlenix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndOyox.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndOyox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEnd.Properties)).BeginInit();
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
            this.panel1.Controls.Add(this.lbWarning);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 261);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(407, 36);
            this.panel1.TabIndex = 7;
            // 
            // lbWarning
            // 
            this.lbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWarning.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbWarning.Appearance.Options.UseForeColor = true;
            this.lbWarning.Appearance.Options.UseTextOptions = true;
            this.lbWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbWarning.Location = new System.Drawing.Point(134, 1);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(188, 30);
            this.lbWarning.TabIndex = 3;
            this.lbWarning.Text = "Энэ бүртгэлийг баталсан байгаа тул засварлах боломжгүй!";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(326, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(239, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // dtpDate
            // 
            this.dtpDate.EditValue = null;
            this.dtpDate.Location = new System.Drawing.Point(116, 11);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDate.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtpDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDate.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtpDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDate.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.dtpDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDate.Size = new System.Drawing.Size(155, 20);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.EditValueChanged += new System.EventHandler(this.dtpDate_EditValueChanged);
            // 
            // memoDesc
            // 
            this.memoDesc.Location = new System.Drawing.Point(116, 37);
            this.memoDesc.Name = "memoDesc";
            this.memoDesc.Size = new System.Drawing.Size(252, 42);
            this.memoDesc.TabIndex = 1;
            this.memoDesc.EditValueChanged += new System.EventHandler(this.memoDesc_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(76, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(34, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "* Нэр :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(63, 14);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(47, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "* Огноо :";
            // 
            // chbIsProductsBelenClothes
            // 
            this.chbIsProductsBelenClothes.Location = new System.Drawing.Point(114, 193);
            this.chbIsProductsBelenClothes.Name = "chbIsProductsBelenClothes";
            this.chbIsProductsBelenClothes.Properties.Caption = "Захиалгаас бэлэн хувцас гарна";
            this.chbIsProductsBelenClothes.Size = new System.Drawing.Size(188, 19);
            this.chbIsProductsBelenClothes.TabIndex = 5;
            this.chbIsProductsBelenClothes.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(325, 191);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(43, 23);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "?";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // chbIsHereglegch
            // 
            this.chbIsHereglegch.Location = new System.Drawing.Point(114, 218);
            this.chbIsHereglegch.Name = "chbIsHereglegch";
            this.chbIsHereglegch.Properties.Caption = "Хэрэглэгчийн захиалга";
            this.chbIsHereglegch.Size = new System.Drawing.Size(188, 19);
            this.chbIsHereglegch.TabIndex = 6;
            this.chbIsHereglegch.CheckedChanged += new System.EventHandler(this.chbIsHereglegch_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(75, 88);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(132, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "* Сүлжиж дуусгах огноо :";
            // 
            // dtDateToEndFenlenix
            // 
            this.dtDateToEndFenlenix.EditValue = null;
            this.dtDateToEndFenlenix.Location = new System.Drawing.Point(213, 85);
            this.dtDateToEndFenlenix.Name = "dtDateToEndFenlenix";
            this.dtDateToEndFenlenix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDateToEndFenlenix.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtDateToEndFenlenix.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDateToEndFenlenix.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtDateToEndFenlenix.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDateToEndFenlenix.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.dtDateToEndFenlenix.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDateToEndFenlenix.Size = new System.Drawing.Size(155, 20);
            this.dtDateToEndFenlenix.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(93, 114);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(114, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "* Оёж дуусгах огноо :";
            // 
            // dtDateToEndOyox
            // 
            this.dtDateToEndOyox.EditValue = null;
            this.dtDateToEndOyox.Location = new System.Drawing.Point(213, 111);
            this.dtDateToEndOyox.Name = "dtDateToEndOyox";
            this.dtDateToEndOyox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDateToEndOyox.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtDateToEndOyox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDateToEndOyox.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtDateToEndOyox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDateToEndOyox.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.dtDateToEndOyox.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDateToEndOyox.Size = new System.Drawing.Size(155, 20);
            this.dtDateToEndOyox.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(28, 140);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(179, 13);
            this.labelControl5.TabIndex = 15;
            this.labelControl5.Text = "* Бэлэн рүү шилжиж дуусах огноо :";
            // 
            // dtDateToEnd
            // 
            this.dtDateToEnd.EditValue = null;
            this.dtDateToEnd.Location = new System.Drawing.Point(213, 137);
            this.dtDateToEnd.Name = "dtDateToEnd";
            this.dtDateToEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDateToEnd.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtDateToEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDateToEnd.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtDateToEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtDateToEnd.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.dtDateToEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDateToEnd.Size = new System.Drawing.Size(155, 20);
            this.dtDateToEnd.TabIndex = 4;
            // 
            // FManageZahialga
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(407, 297);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.dtDateToEnd);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.dtDateToEndOyox);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dtDateToEndFenlenix);
            this.Controls.Add(this.chbIsHereglegch);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.chbIsProductsBelenClothes);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.memoDesc);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dtpDate);
            this.MaximizeBox = false;
            this.Name = "FManageZahialga";
            this.ShowIcon = false;
            this.Text = "Захиалга бүртгэх";
            this.Load += new System.EventHandler(this.FManage_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FManage_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsProductsBelenClothes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsHereglegch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndFenlenix.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndFenlenix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndOyox.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEndOyox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateToEnd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.MemoEdit memoDesc;
        private DevExpress.XtraEditors.LabelControl lbWarning;
        private DevExpress.XtraEditors.DateEdit dtpDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chbIsProductsBelenClothes;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        public DevExpress.XtraEditors.CheckEdit chbIsHereglegch;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtDateToEndFenlenix;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dtDateToEndOyox;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.DateEdit dtDateToEnd;
    }
}
