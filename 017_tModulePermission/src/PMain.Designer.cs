namespace tModulePermission
{
    partial class PMain
    {
        /// <summary>
        /// 组件设计器容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Data.DataSet ds = new System.Data.DataSet();
        private string tModule = "Rm_Module";
        private DevExpress.XtraGrid.GridControl gcModule;
        private DevExpress.XtraGrid.Views.Grid.GridView gvModule;
        private DevExpress.XtraGrid.Columns.GridColumn colModuleName;
        private DevExpress.XtraGrid.Columns.GridColumn colModuleNameMon;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colModuleGuid;
        private DevExpress.XtraGrid.Columns.GridColumn colWritedBy;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;

        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体代码

        /// <summary>
        /// 初始化代码
        /// </summary>
        private void InitializeComponent()
        {
            this.gcModule = new DevExpress.XtraGrid.GridControl();
            this.gvModule = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colModuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModuleNameMon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModuleGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWritedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcModule
            // 
            this.gcModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcModule.Location = new System.Drawing.Point(0, 0);
            this.gcModule.MainView = this.gvModule;
            this.gcModule.Name = "gcModule";
            this.gcModule.Size = new System.Drawing.Size(784, 422);
            this.gcModule.TabIndex = 0;
            this.gcModule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvModule});
            // 
            // gvModule
            // 
            this.gvModule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colModuleName,
            this.colModuleNameMon,
            this.colFileName,
            this.colVersion,
            this.colModuleGuid,
            this.colWritedBy});
            this.gvModule.GridControl = this.gcModule;
            this.gvModule.Name = "gvModule";
            this.gvModule.OptionsBehavior.Editable = false;
            this.gvModule.OptionsView.ColumnAutoWidth = false;
            this.gvModule.OptionsView.ShowGroupPanel = false;
            // 
            // colModuleName
            // 
            this.colModuleName.Caption = "模块名";
            this.colModuleName.FieldName = "ModuleName";
            this.colModuleName.Name = "colModuleName";
            this.colModuleName.Visible = true;
            this.colModuleName.VisibleIndex = 0;
            this.colModuleName.Width = 130;
            // 
            // colModuleNameMon
            // 
            this.colModuleNameMon.Caption = "模块名缩写";
            this.colModuleNameMon.FieldName = "ModuleNameMon";
            this.colModuleNameMon.Name = "colModuleNameMon";
            this.colModuleNameMon.Visible = true;
            this.colModuleNameMon.VisibleIndex = 1;
            this.colModuleNameMon.Width = 180;
            // 
            // colFileName
            // 
            this.colFileName.Caption = "模块文件";
            this.colFileName.FieldName = "FileName";
            this.colFileName.Name = "colFileName";
            this.colFileName.Visible = true;
            this.colFileName.VisibleIndex = 2;
            this.colFileName.Width = 140;
            // 
            // colVersion
            // 
            this.colVersion.Caption = "模块版本";
            this.colVersion.FieldName = "Version";
            this.colVersion.Name = "colVersion";
            this.colVersion.Visible = true;
            this.colVersion.VisibleIndex = 3;
            this.colVersion.Width = 70;
            // 
            // colModuleGuid
            // 
            this.colModuleGuid.Caption = "模块GUID";
            this.colModuleGuid.FieldName = "ModuleGuid";
            this.colModuleGuid.Name = "colModuleGuid";
            this.colModuleGuid.Visible = true;
            this.colModuleGuid.VisibleIndex = 4;
            this.colModuleGuid.Width = 230;
            // 
            // colWritedBy
            // 
            this.colWritedBy.Caption = "模块创建者";
            this.colWritedBy.FieldName = "WritedBy";
            this.colWritedBy.Name = "colWritedBy";
            this.colWritedBy.Visible = true;
            this.colWritedBy.VisibleIndex = 5;
            this.colWritedBy.Width = 100;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnAdd);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(784, 39);
            this.panelControl1.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(93, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加模块";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.gcModule);
            this.Controls.Add(this.panelControl1);
            this.Name = "PMain";
            this.Text = "模块管理";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
