namespace ZahialgaToUildver
{
    partial class FManageZahListPivot
    {
        private System.ComponentModel.IContainer components = null;

        private System.Data.DataSet ds = new System.Data.DataSet();
        public int iZahialgaID = -1;
        private string tZagvarCode = "ZagvarCode";
        private string tZahList = "ZahList";
        private string tSize = "tSize";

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageZahListPivot));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btSetQuantity = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbWarning = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSetQuantity = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteTCard = new System.Windows.Forms.ToolStripMenuItem();
            this.pgcZahList = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField4 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField7 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField8 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField9 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField10 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tbZagvarCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbCallZagvar = new DevExpress.XtraEditors.SimpleButton();
            this.rbShowTCard = new System.Windows.Forms.RadioButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.rbShowNoTCard = new System.Windows.Forms.RadioButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgcZahList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colttt
            // 
            this.colttt.Name = "colttt";
            // 
            // coleeeeeeeeeeeee
            // 
            this.coleeeeeeeeeeeee.Name = "coleeeeeeeeeeeee";
            // 
            // coldate
            // 
            this.coldate.Name = "coldate";
            // 
            // coltestdef
            // 
            this.coltestdef.Name = "coltestdef";
            // 
            // coltestdef2
            // 
            this.coltestdef2.Name = "coltestdef2";
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.btSetQuantity);
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 348);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(940, 40);
            this.panelControl1.TabIndex = 2;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(145, 8);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(89, 23);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "Хэвлэх";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btSetQuantity
            // 
            this.btSetQuantity.Location = new System.Drawing.Point(12, 8);
            this.btSetQuantity.Name = "btSetQuantity";
            this.btSetQuantity.Size = new System.Drawing.Size(127, 23);
            this.btSetQuantity.TabIndex = 8;
            this.btSetQuantity.Text = "Тоо ширхэг оруулах";
            this.btSetQuantity.Click += new System.EventHandler(this.btSetQuantity_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(865, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(69, 24);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Буцах";
            // 
            // lbWarning
            // 
            this.lbWarning.Appearance.ForeColor = System.Drawing.Color.LightCoral;
            this.lbWarning.Appearance.Options.UseForeColor = true;
            this.lbWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbWarning.Location = new System.Drawing.Point(0, 0);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Padding = new System.Windows.Forms.Padding(3);
            this.lbWarning.Size = new System.Drawing.Size(940, 19);
            this.lbWarning.TabIndex = 5;
            this.lbWarning.Text = "Доорхи хүснэгтэд хийх өөрчлөлт нь шууд системд хийгдэнэ гэдгийг анхаарна уу!";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSetQuantity,
            this.tsmDeleteTCard});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(177, 48);
            // 
            // tsmSetQuantity
            // 
            this.tsmSetQuantity.Name = "tsmSetQuantity";
            this.tsmSetQuantity.Size = new System.Drawing.Size(176, 22);
            this.tsmSetQuantity.Text = "Тоо ширхэг оруулах";
            this.tsmSetQuantity.Click += new System.EventHandler(this.tsmSetQuantity_Click);
            // 
            // tsmDeleteTCard
            // 
            this.tsmDeleteTCard.Image = ((System.Drawing.Image)(resources.GetObject("tsmDeleteTCard.Image")));
            this.tsmDeleteTCard.Name = "tsmDeleteTCard";
            this.tsmDeleteTCard.Size = new System.Drawing.Size(176, 22);
            this.tsmDeleteTCard.Text = "Т-Картыг устгах";
            this.tsmDeleteTCard.Click += new System.EventHandler(this.tsmDeleteTCard_Click);
            // 
            // pgcZahList
            // 
            this.pgcZahList.ContextMenuStrip = this.contextMenuStrip1;
            this.pgcZahList.Cursor = System.Windows.Forms.Cursors.Default;
            this.pgcZahList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcZahList.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField5,
            this.pivotGridField6,
            this.pivotGridField2,
            this.pivotGridField1,
            this.pivotGridField3,
            this.pivotGridField4,
            this.pivotGridField7,
            this.pivotGridField8,
            this.pivotGridField9,
            this.pivotGridField10});
            this.pgcZahList.Location = new System.Drawing.Point(0, 80);
            this.pgcZahList.Name = "pgcZahList";
            this.pgcZahList.OptionsSelection.CellSelection = false;
            this.pgcZahList.OptionsView.ShowDataHeaders = false;
            this.pgcZahList.OptionsView.ShowFilterHeaders = false;
            this.pgcZahList.OptionsView.ShowFilterSeparatorBar = false;
            this.pgcZahList.Size = new System.Drawing.Size(940, 268);
            this.pgcZahList.TabIndex = 9;
            this.pgcZahList.DoubleClick += new System.EventHandler(this.pgcZahList_DoubleClick);
            this.pgcZahList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pgcZahList_KeyDown);
            this.pgcZahList.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(this.pgcZahList_CustomFieldSort);
            // 
            // pivotGridField5
            // 
            this.pivotGridField5.Appearance.Value.Options.UseTextOptions = true;
            this.pivotGridField5.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField5.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField5.AreaIndex = 0;
            this.pivotGridField5.FieldName = "Размер";
            this.pivotGridField5.Name = "pivotGridField5";
            this.pivotGridField5.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            this.pivotGridField5.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.pivotGridField5.Width = 60;
            // 
            // pivotGridField6
            // 
            this.pivotGridField6.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField6.AreaIndex = 0;
            this.pivotGridField6.FieldName = "Тоо";
            this.pivotGridField6.Name = "pivotGridField6";
            this.pivotGridField6.Width = 50;
            // 
            // pivotGridField2
            // 
            this.pivotGridField2.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField2.AreaIndex = 0;
            this.pivotGridField2.FieldName = "Загвар ID";
            this.pivotGridField2.Name = "pivotGridField2";
            this.pivotGridField2.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridField2.Options.AllowFilter = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridField2.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridField2.Width = 0;
            // 
            // pivotGridField1
            // 
            this.pivotGridField1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField1.AreaIndex = 1;
            this.pivotGridField1.FieldName = "Загвар";
            this.pivotGridField1.Name = "pivotGridField1";
            // 
            // pivotGridField3
            // 
            this.pivotGridField3.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField3.AreaIndex = 4;
            this.pivotGridField3.FieldName = "Өнгө";
            this.pivotGridField3.Name = "pivotGridField3";
            // 
            // pivotGridField4
            // 
            this.pivotGridField4.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField4.AreaIndex = 5;
            this.pivotGridField4.FieldName = "Т-Карт";
            this.pivotGridField4.Name = "pivotGridField4";
            this.pivotGridField4.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridField4.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridField4.Width = 70;
            // 
            // pivotGridField7
            // 
            this.pivotGridField7.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField7.AreaIndex = 2;
            this.pivotGridField7.FieldName = "Гэйч";
            this.pivotGridField7.Name = "pivotGridField7";
            this.pivotGridField7.Width = 70;
            // 
            // pivotGridField8
            // 
            this.pivotGridField8.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField8.AreaIndex = 3;
            this.pivotGridField8.FieldName = "Цех";
            this.pivotGridField8.Name = "pivotGridField8";
            this.pivotGridField8.Width = 60;
            // 
            // pivotGridField9
            // 
            this.pivotGridField9.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField9.AreaIndex = 6;
            this.pivotGridField9.FieldName = "Карт";
            this.pivotGridField9.Name = "pivotGridField9";
            this.pivotGridField9.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridField9.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // pivotGridField10
            // 
            this.pivotGridField10.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField10.AreaIndex = 7;
            this.pivotGridField10.Caption = "..";
            this.pivotGridField10.FieldName = "ZagvarVarID";
            this.pivotGridField10.Name = "pivotGridField10";
            this.pivotGridField10.Width = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.groupControl1.Controls.Add(this.tbZagvarCode);
            this.groupControl1.Controls.Add(this.tbCallZagvar);
            this.groupControl1.Controls.Add(this.rbShowTCard);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.rbShowNoTCard);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 19);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(940, 61);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Шүүх";
            // 
            // tbZagvarCode
            // 
            this.tbZagvarCode.Location = new System.Drawing.Point(96, 23);
            this.tbZagvarCode.Name = "tbZagvarCode";
            this.tbZagvarCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tbZagvarCode.Size = new System.Drawing.Size(100, 20);
            this.tbZagvarCode.TabIndex = 10;
            // 
            // tbCallZagvar
            // 
            this.tbCallZagvar.Location = new System.Drawing.Point(203, 22);
            this.tbCallZagvar.Name = "tbCallZagvar";
            this.tbCallZagvar.Size = new System.Drawing.Size(75, 23);
            this.tbCallZagvar.TabIndex = 9;
            this.tbCallZagvar.Text = "Дуудах";
            this.tbCallZagvar.Click += new System.EventHandler(this.tbCallZagvar_Click);
            // 
            // rbShowTCard
            // 
            this.rbShowTCard.AutoSize = true;
            this.rbShowTCard.Location = new System.Drawing.Point(547, 43);
            this.rbShowTCard.Name = "rbShowTCard";
            this.rbShowTCard.Size = new System.Drawing.Size(14, 13);
            this.rbShowTCard.TabIndex = 8;
            this.rbShowTCard.TabStop = true;
            this.rbShowTCard.UseVisualStyleBackColor = true;
            this.rbShowTCard.CheckedChanged += new System.EventHandler(this.rbShowTCard_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(287, 41);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(253, 13);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Т-Картуудыг харуулах :";
            // 
            // rbShowNoTCard
            // 
            this.rbShowNoTCard.AutoSize = true;
            this.rbShowNoTCard.Location = new System.Drawing.Point(547, 24);
            this.rbShowNoTCard.Name = "rbShowNoTCard";
            this.rbShowNoTCard.Size = new System.Drawing.Size(14, 13);
            this.rbShowNoTCard.TabIndex = 6;
            this.rbShowNoTCard.TabStop = true;
            this.rbShowNoTCard.UseVisualStyleBackColor = true;
            this.rbShowNoTCard.CheckedChanged += new System.EventHandler(this.rbShowNoTCard_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(287, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(253, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Т-Карт үүсээгүй тоо ширхэгийг харуулах :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(78, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Загварын код :";
            // 
            // FManageZahListPivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(940, 388);
            this.Controls.Add(this.pgcZahList);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.lbWarning);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.Name = "FManageZahListPivot";
            this.ShowIcon = false;
            this.Text = "Захиалгын жагсаалт";
            this.Load += new System.EventHandler(this.PMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FManageZahList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgcZahList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.LabelControl lbWarning;
        private DevExpress.XtraEditors.SimpleButton btSetQuantity;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmSetQuantity;
        private DevExpress.XtraPivotGrid.PivotGridControl pgcZahList;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.RadioButton rbShowTCard;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.RadioButton rbShowNoTCard;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField8;
        private DevExpress.XtraEditors.ComboBoxEdit tbZagvarCode;
        private DevExpress.XtraEditors.SimpleButton tbCallZagvar;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField9;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField10;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteTCard;
    }
}
