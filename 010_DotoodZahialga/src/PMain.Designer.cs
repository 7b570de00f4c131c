namespace DotoodZahialga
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
            this.gcZahialga = new DevExpress.XtraGrid.GridControl();
            this.gvZahialga = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcZahialga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZahialga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcZahialga
            // 
            this.gcZahialga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcZahialga.Location = new System.Drawing.Point(0, 0);
            this.gcZahialga.MainView = this.gvZahialga;
            this.gcZahialga.Name = "gcZahialga";
            this.gcZahialga.Size = new System.Drawing.Size(812, 375);
            this.gcZahialga.TabIndex = 0;
            this.gcZahialga.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvZahialga});
            // 
            // gvZahialga
            // 
            this.gvZahialga.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gvZahialga.GridControl = this.gcZahialga;
            this.gvZahialga.Name = "gvZahialga";
            this.gvZahialga.OptionsBehavior.Editable = false;
            this.gvZahialga.OptionsView.ShowGroupPanel = false;
            this.gvZahialga.DoubleClick += new System.EventHandler(this.gvZahialga_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Огноо";
            this.gridColumn1.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "Date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Тайлбар";
            this.gridColumn2.FieldName = "Desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 220;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Бэлэн хувцас";
            this.gridColumn3.FieldName = "IsProductsBelenClothes";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 80;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Хэрэглэгчийн";
            this.gridColumn4.FieldName = "IsHereglegch";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Сүлжиж дуусгах";
            this.gridColumn5.FieldName = "DateToEndFenlenix";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Оёж дуусгах";
            this.gridColumn6.FieldName = "DateToEndOyox";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Бэлэн рүү шилжих";
            this.gridColumn7.FieldName = "DateToEnd";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 100;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btNewRow);
            this.panelControl1.Controls.Add(this.btEditRow);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 375);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(812, 37);
            this.panelControl1.TabIndex = 1;
            // 
            // btNewRow
            // 
            this.btNewRow.Location = new System.Drawing.Point(8, 7);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(75, 23);
            this.btNewRow.TabIndex = 0;
            this.btNewRow.Text = "Шинэ";
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // btEditRow
            // 
            this.btEditRow.Location = new System.Drawing.Point(89, 7);
            this.btEditRow.Name = "btEditRow";
            this.btEditRow.Size = new System.Drawing.Size(75, 23);
            this.btEditRow.TabIndex = 1;
            this.btEditRow.Text = "Засах";
            this.btEditRow.Click += new System.EventHandler(this.btEditRow_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 412);
            this.Controls.Add(this.gcZahialga);
            this.Controls.Add(this.panelControl1);
            this.Name = "PMain";
            this.Text = "Дотоод захиалга";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcZahialga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZahialga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcZahialga;
        private DevExpress.XtraGrid.Views.Grid.GridView gvZahialga;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
    }
}
