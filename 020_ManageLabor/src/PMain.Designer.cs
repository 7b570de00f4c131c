namespace ManageLabor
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
            this.gcLabor = new DevExpress.XtraGrid.GridControl();
            this.gvLabor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLaborCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBranchName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPositionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLevelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcLabor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLabor)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcLabor
            // 
            this.gcLabor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLabor.Location = new System.Drawing.Point(0, 0);
            this.gcLabor.MainView = this.gvLabor;
            this.gcLabor.Name = "gcLabor";
            this.gcLabor.Size = new System.Drawing.Size(624, 359);
            this.gcLabor.TabIndex = 0;
            this.gcLabor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLabor});
            // 
            // gvLabor
            // 
            this.gvLabor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLaborCode,
            this.colFirstName,
            this.colLastName,
            this.colBranchName,
            this.colPositionName,
            this.colLevelName});
            this.gvLabor.GridControl = this.gcLabor;
            this.gvLabor.Name = "gvLabor";
            this.gvLabor.OptionsBehavior.Editable = false;
            this.gvLabor.OptionsView.ShowGroupPanel = false;
            this.gvLabor.DoubleClick += new System.EventHandler(this.gvLabor_DoubleClick);
            // 
            // colLaborCode
            // 
            this.colLaborCode.Caption = "Код";
            this.colLaborCode.FieldName = "LaborCode";
            this.colLaborCode.Name = "colLaborCode";
            this.colLaborCode.OptionsColumn.AllowEdit = false;
            this.colLaborCode.Visible = true;
            this.colLaborCode.VisibleIndex = 0;
            this.colLaborCode.Width = 70;
            // 
            // colFirstName
            // 
            this.colFirstName.Caption = "Нэр";
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.OptionsColumn.AllowEdit = false;
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 1;
            this.colFirstName.Width = 110;
            // 
            // colLastName
            // 
            this.colLastName.Caption = "Эцэг/эхийн нэр";
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.OptionsColumn.AllowEdit = false;
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 2;
            this.colLastName.Width = 110;
            // 
            // colBranchName
            // 
            this.colBranchName.Caption = "Салбар";
            this.colBranchName.FieldName = "BranchName";
            this.colBranchName.Name = "colBranchName";
            this.colBranchName.OptionsColumn.AllowEdit = false;
            this.colBranchName.Visible = true;
            this.colBranchName.VisibleIndex = 3;
            this.colBranchName.Width = 110;
            // 
            // colPositionName
            // 
            this.colPositionName.Caption = "Албан тушаал";
            this.colPositionName.FieldName = "PositionName";
            this.colPositionName.Name = "colPositionName";
            this.colPositionName.OptionsColumn.AllowEdit = false;
            this.colPositionName.Visible = true;
            this.colPositionName.VisibleIndex = 4;
            this.colPositionName.Width = 110;
            // 
            // colLevelName
            // 
            this.colLevelName.Caption = "Чадварын зэрэг";
            this.colLevelName.FieldName = "LevelName";
            this.colLevelName.Name = "colLevelName";
            this.colLevelName.OptionsColumn.AllowEdit = false;
            this.colLevelName.Visible = true;
            this.colLevelName.VisibleIndex = 5;
            this.colLevelName.Width = 90;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btNewRow);
            this.panel1.Controls.Add(this.btEditRow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 359);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 42);
            this.panel1.TabIndex = 1;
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
            // btEditRow
            // 
            this.btEditRow.Image = ((System.Drawing.Image)(resources.GetObject("btEditRow.Image")));
            this.btEditRow.Location = new System.Drawing.Point(107, 8);
            this.btEditRow.Name = "btEditRow";
            this.btEditRow.Size = new System.Drawing.Size(94, 25);
            this.btEditRow.TabIndex = 1;
            this.btEditRow.Text = "Засах";
            this.btEditRow.Click += new System.EventHandler(this.btEditRow_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 401);
            this.Controls.Add(this.gcLabor);
            this.Controls.Add(this.panel1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Ажилчдын бүртгэл";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcLabor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLabor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcLabor;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLabor;
        private DevExpress.XtraGrid.Columns.GridColumn colLaborCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colBranchName;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionName;
        private DevExpress.XtraGrid.Columns.GridColumn colLevelName;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
    }
}
