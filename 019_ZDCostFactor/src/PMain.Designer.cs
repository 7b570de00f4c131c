namespace ZDCostFactor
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
            this.gcFactor = new DevExpress.XtraGrid.GridControl();
            this.gvFactor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactorDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamForEhZagvar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactorGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repFactorGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcCost = new DevExpress.XtraGrid.GridControl();
            this.gvCost = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkMinute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.btManageCost = new DevExpress.XtraEditors.SimpleButton();
            this.btOneCost = new DevExpress.XtraEditors.SimpleButton();
            this.btChoose = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFactorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCost)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcFactor
            // 
            this.gcFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFactor.Location = new System.Drawing.Point(0, 0);
            this.gcFactor.MainView = this.gvFactor;
            this.gcFactor.Name = "gcFactor";
            this.gcFactor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repFactorGroup});
            this.gcFactor.Size = new System.Drawing.Size(760, 278);
            this.gcFactor.TabIndex = 0;
            this.gcFactor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFactor});
            // 
            // gvFactor
            // 
            this.gvFactor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colFactorDesc,
            this.colIsUnitCost,
            this.colUnitName,
            this.colParamForEhZagvar,
            this.colFactorGroupID});
            this.gvFactor.GridControl = this.gcFactor;
            this.gvFactor.Name = "gvFactor";
            this.gvFactor.OptionsView.ShowGroupPanel = false;
            this.gvFactor.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvFactor_RowUpdated);
            this.gvFactor.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFactor_FocusedRowChanged);
            this.gvFactor.DoubleClick += new System.EventHandler(this.gvFactor_DoubleClick);
            // 
            // colCode
            // 
            this.colCode.Caption = "Код";
            this.colCode.FieldName = "code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            this.colCode.Width = 70;
            // 
            // colFactorDesc
            // 
            this.colFactorDesc.Caption = "Хүчин зүйл";
            this.colFactorDesc.FieldName = "FactorDesc";
            this.colFactorDesc.Name = "colFactorDesc";
            this.colFactorDesc.Visible = true;
            this.colFactorDesc.VisibleIndex = 1;
            this.colFactorDesc.Width = 220;
            // 
            // colIsUnitCost
            // 
            this.colIsUnitCost.Caption = "Нэгжээр";
            this.colIsUnitCost.FieldName = "IsUnitCost";
            this.colIsUnitCost.Name = "colIsUnitCost";
            this.colIsUnitCost.Visible = true;
            this.colIsUnitCost.VisibleIndex = 2;
            this.colIsUnitCost.Width = 60;
            // 
            // colUnitName
            // 
            this.colUnitName.Caption = "Нэгж";
            this.colUnitName.FieldName = "UnitName";
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.Visible = true;
            this.colUnitName.VisibleIndex = 3;
            this.colUnitName.Width = 70;
            // 
            // colParamForEhZagvar
            // 
            this.colParamForEhZagvar.Caption = "Эх загварт (дахин)";
            this.colParamForEhZagvar.FieldName = "ParamForEhZagvar";
            this.colParamForEhZagvar.Name = "colParamForEhZagvar";
            this.colParamForEhZagvar.Visible = true;
            this.colParamForEhZagvar.VisibleIndex = 4;
            this.colParamForEhZagvar.Width = 90;
            // 
            // colFactorGroupID
            // 
            this.colFactorGroupID.Caption = "Бүлэг";
            this.colFactorGroupID.ColumnEdit = this.repFactorGroup;
            this.colFactorGroupID.FieldName = "FactorGroupID";
            this.colFactorGroupID.Name = "colFactorGroupID";
            this.colFactorGroupID.Visible = true;
            this.colFactorGroupID.VisibleIndex = 5;
            this.colFactorGroupID.Width = 150;
            // 
            // repFactorGroup
            // 
            this.repFactorGroup.AutoHeight = false;
            this.repFactorGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repFactorGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupDesc", "Бүлэг", 150)});
            this.repFactorGroup.DisplayMember = "GroupDesc";
            this.repFactorGroup.Name = "repFactorGroup";
            this.repFactorGroup.NullText = "";
            this.repFactorGroup.ValueMember = "FactorGroupID";
            // 
            // gcCost
            // 
            this.gcCost.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcCost.Location = new System.Drawing.Point(0, 278);
            this.gcCost.MainView = this.gvCost;
            this.gcCost.Name = "gcCost";
            this.gcCost.Size = new System.Drawing.Size(760, 180);
            this.gcCost.TabIndex = 1;
            this.gcCost.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCost});
            // 
            // gvCost
            // 
            this.gvCost.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSize,
            this.colGroupName,
            this.colCost,
            this.colWorkMinute,
            this.colDate});
            this.gvCost.GridControl = this.gcCost;
            this.gvCost.Name = "gvCost";
            this.gvCost.OptionsBehavior.Editable = false;
            this.gvCost.OptionsView.ShowGroupPanel = false;
            this.gvCost.DoubleClick += new System.EventHandler(this.gvCost_DoubleClick);
            // 
            // colSize
            // 
            this.colSize.Caption = "Хэмжээ";
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 0;
            this.colSize.Width = 70;
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Өнгөний хэв шинж";
            this.colGroupName.FieldName = "groupname";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.OptionsColumn.AllowEdit = false;
            this.colGroupName.Visible = true;
            this.colGroupName.VisibleIndex = 1;
            this.colGroupName.Width = 150;
            // 
            // colCost
            // 
            this.colCost.Caption = "Өртөг";
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.OptionsColumn.AllowEdit = false;
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 2;
            this.colCost.Width = 80;
            // 
            // colWorkMinute
            // 
            this.colWorkMinute.Caption = "Хийх минут";
            this.colWorkMinute.FieldName = "work_minute";
            this.colWorkMinute.Name = "colWorkMinute";
            this.colWorkMinute.OptionsColumn.AllowEdit = false;
            this.colWorkMinute.Visible = true;
            this.colWorkMinute.VisibleIndex = 3;
            this.colWorkMinute.Width = 80;
            // 
            // colDate
            // 
            this.colDate.Caption = "Огноо";
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.AllowEdit = false;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 4;
            this.colDate.Width = 120;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btNewRow);
            this.panel1.Controls.Add(this.btDeleteRow);
            this.panel1.Controls.Add(this.btManageCost);
            this.panel1.Controls.Add(this.btOneCost);
            this.panel1.Controls.Add(this.btChoose);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 458);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 42);
            this.panel1.TabIndex = 2;
            // 
            // btNewRow
            // 
            this.btNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btNewRow.Image")));
            this.btNewRow.Location = new System.Drawing.Point(7, 8);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(94, 25);
            this.btNewRow.TabIndex = 0;
            this.btNewRow.Text = "Нэмэх";
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // btDeleteRow
            // 
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(107, 8);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(94, 25);
            this.btDeleteRow.TabIndex = 1;
            this.btDeleteRow.Text = "Устгах";
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // btManageCost
            // 
            this.btManageCost.Image = ((System.Drawing.Image)(resources.GetObject("btManageCost.Image")));
            this.btManageCost.Location = new System.Drawing.Point(207, 8);
            this.btManageCost.Name = "btManageCost";
            this.btManageCost.Size = new System.Drawing.Size(114, 25);
            this.btManageCost.TabIndex = 2;
            this.btManageCost.Text = "Үнэлгээ нэмэх";
            this.btManageCost.Click += new System.EventHandler(this.btManageCost_Click);
            // 
            // btOneCost
            // 
            this.btOneCost.Image = ((System.Drawing.Image)(resources.GetObject("btOneCost.Image")));
            this.btOneCost.Location = new System.Drawing.Point(327, 8);
            this.btOneCost.Name = "btOneCost";
            this.btOneCost.Size = new System.Drawing.Size(114, 25);
            this.btOneCost.TabIndex = 3;
            this.btOneCost.Text = "Бүх размерт";
            this.btOneCost.Click += new System.EventHandler(this.btOneCost_Click);
            // 
            // btChoose
            // 
            this.btChoose.Image = ((System.Drawing.Image)(resources.GetObject("btChoose.Image")));
            this.btChoose.Location = new System.Drawing.Point(560, 8);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(94, 25);
            this.btChoose.TabIndex = 4;
            this.btChoose.Text = "Сонгох";
            this.btChoose.Visible = false;
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(660, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(94, 25);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Буцах";
            this.btCancel.Visible = false;
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.gcFactor);
            this.Controls.Add(this.gcCost);
            this.Controls.Add(this.panel1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Өртгийн хүчин зүйлс";
            this.Load += new System.EventHandler(this.PMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gcFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFactorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCost)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcFactor;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFactor;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFactorDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colIsUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
        private DevExpress.XtraGrid.Columns.GridColumn colParamForEhZagvar;
        private DevExpress.XtraGrid.Columns.GridColumn colFactorGroupID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repFactorGroup;
        private DevExpress.XtraGrid.GridControl gcCost;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCost;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkMinute;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraEditors.SimpleButton btDeleteRow;
        private DevExpress.XtraEditors.SimpleButton btManageCost;
        private DevExpress.XtraEditors.SimpleButton btOneCost;
        private DevExpress.XtraEditors.SimpleButton btChoose;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
