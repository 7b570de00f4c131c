namespace PluginForms
{
    partial class ucArchive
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gcFiles = new DevExpress.XtraGrid.GridControl();
            this.gvFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btUpload = new DevExpress.XtraEditors.SimpleButton();
            this.btDownload = new DevExpress.XtraEditors.SimpleButton();
            this.btDelete = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gcFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcFiles
            // 
            this.gcFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFiles.Location = new System.Drawing.Point(0, 0);
            this.gcFiles.MainView = this.gvFiles;
            this.gcFiles.Name = "gcFiles";
            this.gcFiles.Size = new System.Drawing.Size(876, 281);
            this.gcFiles.TabIndex = 0;
            this.gcFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFiles});
            // 
            // gvFiles
            // 
            this.gvFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvFiles.GridControl = this.gcFiles;
            this.gvFiles.Name = "gvFiles";
            this.gvFiles.OptionsView.ShowGroupPanel = false;
            this.gvFiles.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvFiles_RowUpdated);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Файлын нэр";
            this.gridColumn1.FieldName = "FileName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 300;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Хэмжээ (байт)";
            this.gridColumn2.FieldName = "FileSize";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Хуулсан огноо";
            this.gridColumn3.FieldName = "UploadDate";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 130;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btUpload);
            this.panelControl1.Controls.Add(this.btDownload);
            this.panelControl1.Controls.Add(this.btDelete);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 281);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(876, 37);
            this.panelControl1.TabIndex = 1;
            // 
            // btUpload
            // 
            this.btUpload.Location = new System.Drawing.Point(8, 7);
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(100, 23);
            this.btUpload.TabIndex = 0;
            this.btUpload.Text = "Файл нэмэх";
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // btDownload
            // 
            this.btDownload.Location = new System.Drawing.Point(114, 7);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(90, 23);
            this.btDownload.TabIndex = 1;
            this.btDownload.Text = "Татах";
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(210, 7);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(90, 23);
            this.btDelete.TabIndex = 2;
            this.btDelete.Text = "Устгах";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // ucArchive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcFiles);
            this.Controls.Add(this.panelControl1);
            this.Name = "ucArchive";
            this.Size = new System.Drawing.Size(876, 318);
            ((System.ComponentModel.ISupportInitialize)(this.gcFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcFiles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFiles;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btUpload;
        private DevExpress.XtraEditors.SimpleButton btDownload;
        private DevExpress.XtraEditors.SimpleButton btDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
