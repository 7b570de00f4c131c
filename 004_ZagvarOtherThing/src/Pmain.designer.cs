namespace ZagvarOtherThing
{
	partial class PMain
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btCopyFrom = new DevExpress.XtraEditors.SimpleButton();
			this.btRemoveOT = new DevExpress.XtraEditors.SimpleButton();
			this.btAddOT = new DevExpress.XtraEditors.SimpleButton();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btDone = new DevExpress.XtraEditors.SimpleButton();
			this.gcOT = new DevExpress.XtraGrid.GridControl();
			this.gvOT = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repOT = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcOT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repOT)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.btPrint);
			this.panelControl1.Controls.Add(this.btCopyFrom);
			this.panelControl1.Controls.Add(this.btRemoveOT);
			this.panelControl1.Controls.Add(this.btAddOT);
			this.panelControl1.Controls.Add(this.btCancel);
			this.panelControl1.Controls.Add(this.btDone);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 324);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(613, 59);
			this.panelControl1.TabIndex = 2;
			// 
			// btPrint
			// 
			this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btPrint.Image = ((System.Drawing.Image)(resources.GetObject("btPrint.Image")));
			this.btPrint.Location = new System.Drawing.Point(455, 8);
			this.btPrint.Name = "btPrint";
			this.btPrint.Size = new System.Drawing.Size(75, 23);
			this.btPrint.TabIndex = 28;
			this.btPrint.Text = "Хэвлэх";
			this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
			// 
			// btCopyFrom
			// 
			this.btCopyFrom.Appearance.Options.UseTextOptions = true;
			this.btCopyFrom.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btCopyFrom.Location = new System.Drawing.Point(74, 8);
			this.btCopyFrom.Name = "btCopyFrom";
			this.btCopyFrom.Size = new System.Drawing.Size(107, 44);
			this.btCopyFrom.TabIndex = 26;
			this.btCopyFrom.Text = "Ижил төстэй загвараас хуулах";
			this.btCopyFrom.Click += new System.EventHandler(this.btCopyFrom_Click);
			// 
			// btRemoveOT
			// 
			this.btRemoveOT.Image = ((System.Drawing.Image)(resources.GetObject("btRemoveOT.Image")));
			this.btRemoveOT.Location = new System.Drawing.Point(43, 8);
			this.btRemoveOT.Name = "btRemoveOT";
			this.btRemoveOT.Size = new System.Drawing.Size(25, 24);
			this.btRemoveOT.TabIndex = 25;
			this.btRemoveOT.Click += new System.EventHandler(this.btRemoveOT_Click);
			// 
			// btAddOT
			// 
			this.btAddOT.Image = ((System.Drawing.Image)(resources.GetObject("btAddOT.Image")));
			this.btAddOT.Location = new System.Drawing.Point(12, 8);
			this.btAddOT.Name = "btAddOT";
			this.btAddOT.Size = new System.Drawing.Size(25, 24);
			this.btAddOT.TabIndex = 24;
			this.btAddOT.Click += new System.EventHandler(this.btAddOT_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(536, 8);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(69, 23);
			this.btCancel.TabIndex = 7;
			this.btCancel.Text = "Буцах";
			// 
			// btDone
			// 
			this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
			this.btDone.Location = new System.Drawing.Point(357, 8);
			this.btDone.Name = "btDone";
			this.btDone.Size = new System.Drawing.Size(92, 24);
			this.btDone.TabIndex = 6;
			this.btDone.Text = "Хадгалах";
			this.btDone.Click += new System.EventHandler(this.btDone_Click);
			// 
			// gcOT
			// 
			this.gcOT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcOT.Location = new System.Drawing.Point(0, 0);
			this.gcOT.MainView = this.gvOT;
			this.gcOT.Name = "gcOT";
			this.gcOT.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repOT});
			this.gcOT.Size = new System.Drawing.Size(613, 324);
			this.gcOT.TabIndex = 12;
			this.gcOT.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOT});
			// 
			// gvOT
			// 
			this.gvOT.ColumnPanelRowHeight = 35;
			this.gvOT.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn17,
            this.gridColumn16,
            this.gridColumn1,
            this.gridColumn2});
			this.gvOT.GridControl = this.gcOT;
			this.gvOT.Name = "gvOT";
			this.gvOT.OptionsView.ColumnAutoWidth = false;
			this.gvOT.OptionsView.RowAutoHeight = true;
			this.gvOT.OptionsView.ShowFooter = true;
			this.gvOT.OptionsView.ShowGroupPanel = false;
			this.gvOT.HiddenEditor += new System.EventHandler(this.gvOT_HiddenEditor);
			this.gvOT.ShownEditor += new System.EventHandler(this.gvOT_ShownEditor);
			this.gvOT.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvOT_CellValueChanged);
			// 
			// gridColumn14
			// 
			this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn14.Caption = "Туслах материал";
			this.gridColumn14.ColumnEdit = this.repOT;
			this.gridColumn14.FieldName = "OtherThingID";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ZDCostID", "{0} ш")});
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 0;
			this.gridColumn14.Width = 250;
			// 
			// repOT
			// 
			this.repOT.AutoHeight = false;
			this.repOT.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repOT.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", 150, "Нэр")});
			this.repOT.DisplayMember = "name";
			this.repOT.Name = "repOT";
			this.repOT.NullText = "";
			this.repOT.ValueMember = "OtherThingID";
			this.repOT.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repOT_ButtonClick);
			// 
			// gridColumn17
			// 
			this.gridColumn17.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridColumn17.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn17.Caption = "Нэгж";
			this.gridColumn17.FieldName = "UnitName";
			this.gridColumn17.Name = "gridColumn17";
			this.gridColumn17.OptionsColumn.AllowEdit = false;
			this.gridColumn17.Visible = true;
			this.gridColumn17.VisibleIndex = 1;
			this.gridColumn17.Width = 70;
			// 
			// gridColumn16
			// 
			this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn16.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumn16.Caption = "Тоо.х";
			this.gridColumn16.DisplayFormat.FormatString = "n2";
			this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn16.FieldName = "Quantity";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:n2}")});
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 2;
			this.gridColumn16.Width = 70;
			// 
			// gridColumn1
			// 
			this.gridColumn1.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridColumn1.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumn1.Caption = "Нэгж өртөг";
			this.gridColumn1.DisplayFormat.FormatString = "n2";
			this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn1.FieldName = "UnitCost";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UnitCost", "{0:n2}")});
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 3;
			this.gridColumn1.Width = 85;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumn2.Caption = "Нийт өртөг";
			this.gridColumn2.DisplayFormat.FormatString = "n2";
			this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn2.FieldName = "TotalCost";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCost", "{0:n2}")});
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 4;
			this.gridColumn2.Width = 85;
			// 
			// PMain
			// 
			this.AcceptButton = this.btDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(613, 383);
			this.Controls.Add(this.gcOT);
			this.Controls.Add(this.panelControl1);
			this.MaximizeBox = false;
			this.Name = "PMain";
			this.ShowIcon = false;
			this.Text = "Загварын туслах материал";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
			this.Load += new System.EventHandler(this.PMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcOT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repOT)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btDone;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraGrid.GridControl gcOT;
		private DevExpress.XtraGrid.Views.Grid.GridView gvOT;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repOT;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraEditors.SimpleButton btCopyFrom;
		private DevExpress.XtraEditors.SimpleButton btRemoveOT;
		private DevExpress.XtraEditors.SimpleButton btAddOT;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraEditors.SimpleButton btPrint;

	}
}
