namespace OtherThing
{
    partial class PMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            this.btChoose = new DevExpress.XtraEditors.SimpleButton();
            this.gcOtherThing = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.tsmEditRow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.gvOtherThing = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lueFilterType = new DevExpress.XtraEditors.LookUpEdit();
            this.btPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btImportFromExcel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcOtherThing)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvOtherThing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueFilterType.Properties)).BeginInit();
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
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(764, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(43, 24);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "Буцах";
            this.btCancel.Visible = false;
            // 
            // btEditRow
            // 
            this.btEditRow.Image = ((System.Drawing.Image)(resources.GetObject("btEditRow.Image")));
            this.btEditRow.Location = new System.Drawing.Point(104, 5);
            this.btEditRow.Name = "btEditRow";
            this.btEditRow.Size = new System.Drawing.Size(98, 24);
            this.btEditRow.TabIndex = 11;
            this.btEditRow.Text = "Засах";
            this.btEditRow.Click += new System.EventHandler(this.btEditRow_Click);
            // 
            // btChoose
            // 
            this.btChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btChoose.Image = ((System.Drawing.Image)(resources.GetObject("btChoose.Image")));
            this.btChoose.Location = new System.Drawing.Point(690, 5);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(68, 24);
            this.btChoose.TabIndex = 10;
            this.btChoose.Text = "Сонгох";
            this.btChoose.Visible = false;
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // gcOtherThing
            // 
            this.gcOtherThing.ContextMenuStrip = this.contextMenuStrip1;
            this.gcOtherThing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOtherThing.Location = new System.Drawing.Point(0, 0);
            this.gcOtherThing.MainView = this.gvOtherThing;
            this.gcOtherThing.Name = "gcOtherThing";
            this.gcOtherThing.Size = new System.Drawing.Size(812, 275);
            this.gcOtherThing.TabIndex = 4;
            this.gcOtherThing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOtherThing});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEditRow,
            this.tsmDeleteRow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(110, 48);
            // 
            // tsmEditRow
            // 
            this.tsmEditRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmEditRow.Image")));
            this.tsmEditRow.Name = "tsmEditRow";
            this.tsmEditRow.Size = new System.Drawing.Size(109, 22);
            this.tsmEditRow.Text = "Засах";
            this.tsmEditRow.Click += new System.EventHandler(this.tsmEditRow_Click);
            // 
            // tsmDeleteRow
            // 
            this.tsmDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmDeleteRow.Image")));
            this.tsmDeleteRow.Name = "tsmDeleteRow";
            this.tsmDeleteRow.Size = new System.Drawing.Size(109, 22);
            this.tsmDeleteRow.Text = "Устгах";
            this.tsmDeleteRow.Click += new System.EventHandler(this.tsmDeleteRow_Click);
            // 
            // gvOtherThing
            // 
            this.gvOtherThing.ColumnPanelRowHeight = 35;
            this.gvOtherThing.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn2});
            this.gvOtherThing.GridControl = this.gcOtherThing;
            this.gvOtherThing.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "OtherThingName", this.gridColumn1, "{0} ш")});
            this.gvOtherThing.Name = "gvOtherThing";
            this.gvOtherThing.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvOtherThing.OptionsBehavior.Editable = false;
            this.gvOtherThing.OptionsSelection.MultiSelect = true;
            this.gvOtherThing.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvOtherThing.OptionsView.ColumnAutoWidth = false;
            this.gvOtherThing.OptionsView.ShowAutoFilterRow = true;
            this.gvOtherThing.OptionsView.ShowFooter = true;
            this.gvOtherThing.OptionsView.ShowGroupPanel = false;
            this.gvOtherThing.DoubleClick += new System.EventHandler(this.gvOtherThing_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Туслах материалын нэр";
            this.gridColumn1.FieldName = "OtherThingName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "OtherThingName", "{0} ш")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "Код";
            this.gridColumn3.FieldName = "OtherThingCode";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 150;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Хэмжих нэгж";
            this.gridColumn4.FieldName = "UnitName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn5.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Өртөг (төг / кг)";
            this.gridColumn5.FieldName = "Price";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn6.Caption = "Идэвхитэй эсэх";
            this.gridColumn6.FieldName = "is_active_str";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn7.Caption = "ОРИОН дээрхи Дотоод код";
            this.gridColumn7.FieldName = "group_num_of";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "...";
            this.gridColumn2.FieldName = "Desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 4;
            // 
            // btDeleteRow
            // 
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(208, 5);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(96, 24);
            this.btDeleteRow.TabIndex = 10;
            this.btDeleteRow.Text = "устгах";
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // btNewRow
            // 
            this.btNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btNewRow.Image")));
            this.btNewRow.Location = new System.Drawing.Point(5, 5);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(93, 24);
            this.btNewRow.TabIndex = 9;
            this.btNewRow.Text = "Нэмэх";
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lueFilterType);
            this.panelControl1.Controls.Add(this.btPrint);
            this.panelControl1.Controls.Add(this.btImportFromExcel);
            this.panelControl1.Controls.Add(this.btNewRow);
            this.panelControl1.Controls.Add(this.btChoose);
            this.panelControl1.Controls.Add(this.btDeleteRow);
            this.panelControl1.Controls.Add(this.btEditRow);
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 275);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(812, 37);
            this.panelControl1.TabIndex = 12;
            // 
            // lueFilterType
            // 
            this.lueFilterType.Location = new System.Drawing.Point(517, 7);
            this.lueFilterType.Name = "lueFilterType";
            this.lueFilterType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueFilterType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Төрөл")});
            this.lueFilterType.Properties.DisplayMember = "name";
            this.lueFilterType.Properties.NullText = "";
            this.lueFilterType.Properties.ValueMember = "code";
            this.lueFilterType.Size = new System.Drawing.Size(100, 20);
            this.lueFilterType.TabIndex = 59;
            this.lueFilterType.EditValueChanged += new System.EventHandler(this.lueFilterType_EditValueChanged);
            // 
            // btPrint
            // 
            this.btPrint.Appearance.Options.UseTextOptions = true;
            this.btPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btPrint.Image = ((System.Drawing.Image)(resources.GetObject("btPrint.Image")));
            this.btPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btPrint.Location = new System.Drawing.Point(421, 5);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(90, 24);
            this.btPrint.TabIndex = 55;
            this.btPrint.Text = "Хэвлэх";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btImportFromExcel
            // 
            this.btImportFromExcel.Appearance.Options.UseTextOptions = true;
            this.btImportFromExcel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btImportFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("btImportFromExcel.Image")));
            this.btImportFromExcel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btImportFromExcel.Location = new System.Drawing.Point(310, 5);
            this.btImportFromExcel.Name = "btImportFromExcel";
            this.btImportFromExcel.Size = new System.Drawing.Size(105, 24);
            this.btImportFromExcel.TabIndex = 54;
            this.btImportFromExcel.Text = "Excel -с татах";
            this.btImportFromExcel.Click += new System.EventHandler(this.btImportFromExcel_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(812, 312);
            this.Controls.Add(this.gcOtherThing);
            this.Controls.Add(this.panelControl1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Туслах материал";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
            this.Load += new System.EventHandler(this.PMain_Load);
            this.Shown += new System.EventHandler(this.PMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcOtherThing)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvOtherThing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueFilterType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraGrid.GridControl gcOtherThing;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOtherThing;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton btDeleteRow;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btChoose;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btImportFromExcel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmEditRow;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteRow;
        private DevExpress.XtraEditors.SimpleButton btPrint;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.LookUpEdit lueFilterType;
    }
}
