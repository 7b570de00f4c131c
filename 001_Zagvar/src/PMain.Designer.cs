namespace Zagvar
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
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            this.btCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btArchive = new DevExpress.XtraEditors.SimpleButton();
            this.btOtherThing = new DevExpress.XtraEditors.SimpleButton();
            this.btColor = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcZagvar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZagvar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcZagvar
            // 
            this.gcZagvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcZagvar.Location = new System.Drawing.Point(0, 0);
            this.gcZagvar.MainView = this.gvZagvar;
            this.gcZagvar.Name = "gcZagvar";
            this.gcZagvar.Size = new System.Drawing.Size(812, 375);
            this.gcZagvar.TabIndex = 0;
            this.gcZagvar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvZagvar});
            // 
            // gvZagvar
            // 
            this.gvZagvar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gvZagvar.GridControl = this.gcZagvar;
            this.gvZagvar.Name = "gvZagvar";
            this.gvZagvar.OptionsBehavior.Editable = false;
            this.gvZagvar.OptionsView.ShowGroupPanel = false;
            this.gvZagvar.DoubleClick += new System.EventHandler(this.gvZagvar_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Загварын код";
            this.gridColumn1.FieldName = "ZagvarCode";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Загварын нэр";
            this.gridColumn2.FieldName = "ZagvarName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 200;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Загварын бүлэг";
            this.gridColumn3.FieldName = "GroupName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Гэйч";
            this.gridColumn4.FieldName = "GageName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 60;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Түвшин";
            this.gridColumn5.FieldName = "LevelName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 80;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Дизайнер";
            this.gridColumn6.FieldName = "LaborName";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 120;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btNewRow);
            this.panelControl1.Controls.Add(this.btEditRow);
            this.panelControl1.Controls.Add(this.btCopy);
            this.panelControl1.Controls.Add(this.btArchive);
            this.panelControl1.Controls.Add(this.btOtherThing);
            this.panelControl1.Controls.Add(this.btColor);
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
            // btCopy
            // 
            this.btCopy.Location = new System.Drawing.Point(170, 7);
            this.btCopy.Name = "btCopy";
            this.btCopy.Size = new System.Drawing.Size(100, 23);
            this.btCopy.TabIndex = 2;
            this.btCopy.Text = "Хуулж үүсгэх";
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // 
            // btArchive
            // 
            this.btArchive.Location = new System.Drawing.Point(276, 7);
            this.btArchive.Name = "btArchive";
            this.btArchive.Size = new System.Drawing.Size(100, 23);
            this.btArchive.TabIndex = 3;
            this.btArchive.Text = "Файлын архив";
            this.btArchive.Click += new System.EventHandler(this.btArchive_Click);
            // 
            // btOtherThing
            // 
            this.btOtherThing.Location = new System.Drawing.Point(382, 7);
            this.btOtherThing.Name = "btOtherThing";
            this.btOtherThing.Size = new System.Drawing.Size(110, 23);
            this.btOtherThing.TabIndex = 4;
            this.btOtherThing.Text = "Туслах материал";
            this.btOtherThing.Click += new System.EventHandler(this.btOtherThing_Click);
            // 
            // btColor
            // 
            this.btColor.Location = new System.Drawing.Point(498, 7);
            this.btColor.Name = "btColor";
            this.btColor.Size = new System.Drawing.Size(100, 23);
            this.btColor.TabIndex = 5;
            this.btColor.Text = "Өнгө ба жин";
            this.btColor.Click += new System.EventHandler(this.btColor_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 412);
            this.Controls.Add(this.gcZagvar);
            this.Controls.Add(this.panelControl1);
            this.Name = "PMain";
            this.Text = "Загварын бүртгэл";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcZagvar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZagvar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcZagvar;
        private DevExpress.XtraGrid.Views.Grid.GridView gvZagvar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
        private DevExpress.XtraEditors.SimpleButton btCopy;
        private DevExpress.XtraEditors.SimpleButton btArchive;
        private DevExpress.XtraEditors.SimpleButton btOtherThing;
        private DevExpress.XtraEditors.SimpleButton btColor;
    }
}
