namespace FenlenixCardDuudah
{
    partial class FLineCost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLineCost));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btRemoveCF = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btAddCF = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.gcZDCF = new DevExpress.XtraGrid.GridControl();
            this.gvZDCF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCF = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcZDCF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZDCF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCF)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btRemoveCF);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btAddCF);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 198);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 37);
            this.panel1.TabIndex = 7;
            // 
            // btRemoveCF
            // 
            this.btRemoveCF.Image = ((System.Drawing.Image)(resources.GetObject("btRemoveCF.Image")));
            this.btRemoveCF.Location = new System.Drawing.Point(56, 6);
            this.btRemoveCF.Name = "btRemoveCF";
            this.btRemoveCF.Size = new System.Drawing.Size(39, 23);
            this.btRemoveCF.TabIndex = 17;
            this.btRemoveCF.Click += new System.EventHandler(this.btRemoveCF_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(564, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btAddCF
            // 
            this.btAddCF.Image = ((System.Drawing.Image)(resources.GetObject("btAddCF.Image")));
            this.btAddCF.Location = new System.Drawing.Point(11, 6);
            this.btAddCF.Name = "btAddCF";
            this.btAddCF.Size = new System.Drawing.Size(39, 23);
            this.btAddCF.TabIndex = 16;
            this.btAddCF.Click += new System.EventHandler(this.btAddCF_Click);
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(477, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // gcZDCF
            // 
            this.gcZDCF.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcZDCF.EmbeddedNavigator
            // 
            this.gcZDCF.EmbeddedNavigator.Name = "";
            this.gcZDCF.Location = new System.Drawing.Point(0, 0);
            this.gcZDCF.MainView = this.gvZDCF;
            this.gcZDCF.Name = "gcZDCF";
            this.gcZDCF.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCF});
            this.gcZDCF.Size = new System.Drawing.Size(645, 198);
            this.gcZDCF.TabIndex = 8;
            this.gcZDCF.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvZDCF});
            // 
            // gvZDCF
            // 
            this.gvZDCF.ColumnPanelRowHeight = 35;
            this.gvZDCF.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn2,
            this.gridColumn6,
            this.gridColumn7});
            this.gvZDCF.GridControl = this.gcZDCF;
            this.gvZDCF.Name = "gvZDCF";
            this.gvZDCF.OptionsView.ColumnAutoWidth = false;
            this.gvZDCF.OptionsView.RowAutoHeight = true;
            this.gvZDCF.OptionsView.ShowFooter = true;
            this.gvZDCF.OptionsView.ShowGroupPanel = false;
            this.gvZDCF.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvZDCF_CellValueChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Ажилбар";
            this.gridColumn1.ColumnEdit = this.repCF;
            this.gridColumn1.FieldName = "ZDCostFactorID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.SummaryItem.DisplayFormat = "{0} ш";
            this.gridColumn1.SummaryItem.FieldName = "ZDCostID";
            this.gridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 300;
            // 
            // repCF
            // 
            this.repCF.AutoHeight = false;
            this.repCF.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repCF.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FactorDesc", "Ажилбар", 150),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Cost", "Үнэлгээ", 60),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("mDate", "Огноо", 100, DevExpress.Utils.FormatType.DateTime, "yyyy/MM/dd HH:mm", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repCF.DisplayMember = "FactorDesc";
            this.repCF.Name = "repCF";
            this.repCF.NullText = "";
            this.repCF.PopupWidth = 310;
            this.repCF.ValueMember = "ZDCostFactorID";
            this.repCF.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repCF_ButtonClick);
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Тоо хэмжээ";
            this.gridColumn4.DisplayFormat.FormatString = "n2";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "FCount";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.SummaryItem.DisplayFormat = "{0:n2}";
            this.gridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn3.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "Нэгж үнэлгээ";
            this.gridColumn3.DisplayFormat.FormatString = "n2";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Cost";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn5.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Нийт үнэлгээ";
            this.gridColumn5.DisplayFormat.FormatString = "n2";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "TotalCost";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.SummaryItem.DisplayFormat = "{0:n2}";
            this.gridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 80;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Минут";
            this.gridColumn2.FieldName = "work_minute";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "gridColumn6";
            this.gridColumn6.DisplayFormat.FormatString = "n2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "CostRegular";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "gridColumn7";
            this.gridColumn7.FieldName = "ZDCostID";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            // 
            // FLineCost
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(645, 235);
            this.Controls.Add(this.gcZDCF);
            this.Controls.Add(this.panel1);
            this.Name = "FLineCost";
            this.Text = "Ажилбар";
            this.Load += new System.EventHandler(this.FLineCost_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcZDCF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZDCF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCF)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraGrid.GridControl gcZDCF;
        private DevExpress.XtraGrid.Views.Grid.GridView gvZDCF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.SimpleButton btRemoveCF;
        private DevExpress.XtraEditors.SimpleButton btAddCF;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repCF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    }
}
