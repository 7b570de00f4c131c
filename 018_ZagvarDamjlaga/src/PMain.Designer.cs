namespace ZagvarDamjlaga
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
            this.gcZagvar = new DevExpress.XtraGrid.GridControl();
            this.gvZagvar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsChoosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repIsChoosed = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colZagvarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZagvarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsSubmitted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDamjlaga = new DevExpress.XtraGrid.GridControl();
            this.gvDamjlaga = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDamjlagaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTsehName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            this.btOneCost = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcZagvar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZagvar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIsChoosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlaga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlaga)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcZagvar
            // 
            this.gcZagvar.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcZagvar.Location = new System.Drawing.Point(0, 0);
            this.gcZagvar.MainView = this.gvZagvar;
            this.gcZagvar.Name = "gcZagvar";
            this.gcZagvar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repIsChoosed});
            this.gcZagvar.Size = new System.Drawing.Size(330, 458);
            this.gcZagvar.TabIndex = 0;
            this.gcZagvar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvZagvar});
            // 
            // gvZagvar
            // 
            this.gvZagvar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsChoosed,
            this.colZagvarCode,
            this.colZagvarName,
            this.colIsSubmitted});
            this.gvZagvar.GridControl = this.gcZagvar;
            this.gvZagvar.Name = "gvZagvar";
            this.gvZagvar.OptionsView.ShowGroupPanel = false;
            this.gvZagvar.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvZagvar_FocusedRowChanged);
            // 
            // colIsChoosed
            // 
            this.colIsChoosed.Caption = "Сонгох";
            this.colIsChoosed.ColumnEdit = this.repIsChoosed;
            this.colIsChoosed.FieldName = "IsChoosed";
            this.colIsChoosed.Name = "colIsChoosed";
            this.colIsChoosed.Visible = true;
            this.colIsChoosed.VisibleIndex = 0;
            this.colIsChoosed.Width = 50;
            // 
            // repIsChoosed
            // 
            this.repIsChoosed.AutoHeight = false;
            this.repIsChoosed.Name = "repIsChoosed";
            // 
            // colZagvarCode
            // 
            this.colZagvarCode.Caption = "Загварын код";
            this.colZagvarCode.FieldName = "ZagvarCode";
            this.colZagvarCode.Name = "colZagvarCode";
            this.colZagvarCode.OptionsColumn.AllowEdit = false;
            this.colZagvarCode.Visible = true;
            this.colZagvarCode.VisibleIndex = 1;
            this.colZagvarCode.Width = 90;
            // 
            // colZagvarName
            // 
            this.colZagvarName.Caption = "Нэр";
            this.colZagvarName.FieldName = "ZagvarName";
            this.colZagvarName.Name = "colZagvarName";
            this.colZagvarName.OptionsColumn.AllowEdit = false;
            this.colZagvarName.Visible = true;
            this.colZagvarName.VisibleIndex = 2;
            this.colZagvarName.Width = 110;
            // 
            // colIsSubmitted
            // 
            this.colIsSubmitted.Caption = "Батлагдсан";
            this.colIsSubmitted.FieldName = "IsSubmitted";
            this.colIsSubmitted.Name = "colIsSubmitted";
            this.colIsSubmitted.OptionsColumn.AllowEdit = false;
            this.colIsSubmitted.Visible = true;
            this.colIsSubmitted.VisibleIndex = 3;
            this.colIsSubmitted.Width = 60;
            // 
            // gcDamjlaga
            // 
            this.gcDamjlaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDamjlaga.Location = new System.Drawing.Point(330, 0);
            this.gcDamjlaga.MainView = this.gvDamjlaga;
            this.gcDamjlaga.Name = "gcDamjlaga";
            this.gcDamjlaga.Size = new System.Drawing.Size(470, 458);
            this.gcDamjlaga.TabIndex = 1;
            this.gcDamjlaga.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDamjlaga});
            // 
            // gvDamjlaga
            // 
            this.gvDamjlaga.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDamjlagaName,
            this.colTsehName,
            this.colDesc,
            this.colCost});
            this.gvDamjlaga.GridControl = this.gcDamjlaga;
            this.gvDamjlaga.Name = "gvDamjlaga";
            this.gvDamjlaga.OptionsBehavior.Editable = false;
            this.gvDamjlaga.OptionsView.ShowGroupPanel = false;
            this.gvDamjlaga.DoubleClick += new System.EventHandler(this.gvDamjlaga_DoubleClick);
            // 
            // colDamjlagaName
            // 
            this.colDamjlagaName.Caption = "Дамжлага";
            this.colDamjlagaName.FieldName = "DamjlagaName";
            this.colDamjlagaName.Name = "colDamjlagaName";
            this.colDamjlagaName.Visible = true;
            this.colDamjlagaName.VisibleIndex = 0;
            this.colDamjlagaName.Width = 150;
            // 
            // colTsehName
            // 
            this.colTsehName.Caption = "Цех";
            this.colTsehName.FieldName = "TsehName";
            this.colTsehName.Name = "colTsehName";
            this.colTsehName.Visible = true;
            this.colTsehName.VisibleIndex = 1;
            this.colTsehName.Width = 90;
            // 
            // colDesc
            // 
            this.colDesc.Caption = "Тайлбар";
            this.colDesc.FieldName = "Desc";
            this.colDesc.Name = "colDesc";
            this.colDesc.Visible = true;
            this.colDesc.VisibleIndex = 2;
            this.colDesc.Width = 130;
            // 
            // colCost
            // 
            this.colCost.Caption = "Өртөг (M)";
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 3;
            this.colCost.Width = 80;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btNewRow);
            this.panel1.Controls.Add(this.btEditRow);
            this.panel1.Controls.Add(this.btOneCost);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 458);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 42);
            this.panel1.TabIndex = 2;
            // 
            // btNewRow
            // 
            this.btNewRow.Location = new System.Drawing.Point(337, 8);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(94, 25);
            this.btNewRow.TabIndex = 0;
            this.btNewRow.Text = "Нэмэх";
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // btEditRow
            // 
            this.btEditRow.Location = new System.Drawing.Point(437, 8);
            this.btEditRow.Name = "btEditRow";
            this.btEditRow.Size = new System.Drawing.Size(94, 25);
            this.btEditRow.TabIndex = 1;
            this.btEditRow.Text = "Засах";
            this.btEditRow.Click += new System.EventHandler(this.btEditRow_Click);
            // 
            // btOneCost
            // 
            this.btOneCost.Location = new System.Drawing.Point(537, 8);
            this.btOneCost.Name = "btOneCost";
            this.btOneCost.Size = new System.Drawing.Size(114, 25);
            this.btOneCost.TabIndex = 2;
            this.btOneCost.Text = "Шууд үнэлгээ";
            this.btOneCost.Click += new System.EventHandler(this.btOneCost_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gcDamjlaga);
            this.Controls.Add(this.gcZagvar);
            this.Controls.Add(this.panel1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Загварын дамжлага";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcZagvar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZagvar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIsChoosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlaga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlaga)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcZagvar;
        public DevExpress.XtraGrid.Views.Grid.GridView gvZagvar;
        private DevExpress.XtraGrid.Columns.GridColumn colIsChoosed;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repIsChoosed;
        private DevExpress.XtraGrid.Columns.GridColumn colZagvarCode;
        private DevExpress.XtraGrid.Columns.GridColumn colZagvarName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSubmitted;
        private DevExpress.XtraGrid.GridControl gcDamjlaga;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDamjlaga;
        private DevExpress.XtraGrid.Columns.GridColumn colDamjlagaName;
        private DevExpress.XtraGrid.Columns.GridColumn colTsehName;
        private DevExpress.XtraGrid.Columns.GridColumn colDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
        private DevExpress.XtraEditors.SimpleButton btOneCost;
    }
}
