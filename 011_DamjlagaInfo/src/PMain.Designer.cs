namespace DamjlagaInfo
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
            this.gcDamjlagaInfo = new DevExpress.XtraGrid.GridControl();
            this.gvDamjlagaInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDamjlagaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTseh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.btChoose = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlagaInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlagaInfo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcDamjlagaInfo
            // 
            this.gcDamjlagaInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDamjlagaInfo.Location = new System.Drawing.Point(0, 0);
            this.gcDamjlagaInfo.MainView = this.gvDamjlagaInfo;
            this.gcDamjlagaInfo.Name = "gcDamjlagaInfo";
            this.gcDamjlagaInfo.Size = new System.Drawing.Size(624, 359);
            this.gcDamjlagaInfo.TabIndex = 0;
            this.gcDamjlagaInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDamjlagaInfo});
            // 
            // gvDamjlagaInfo
            // 
            this.gvDamjlagaInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDamjlagaName,
            this.colGroupName,
            this.colTseh,
            this.colOrder});
            this.gvDamjlagaInfo.GridControl = this.gcDamjlagaInfo;
            this.gvDamjlagaInfo.Name = "gvDamjlagaInfo";
            this.gvDamjlagaInfo.OptionsBehavior.Editable = false;
            this.gvDamjlagaInfo.OptionsView.ShowGroupPanel = false;
            this.gvDamjlagaInfo.DoubleClick += new System.EventHandler(this.gvDamjlagaInfo_DoubleClick);
            // 
            // colDamjlagaName
            // 
            this.colDamjlagaName.Caption = "Дамжлагын нэр";
            this.colDamjlagaName.FieldName = "DamjlagaName";
            this.colDamjlagaName.Name = "colDamjlagaName";
            this.colDamjlagaName.OptionsColumn.AllowEdit = false;
            this.colDamjlagaName.Visible = true;
            this.colDamjlagaName.VisibleIndex = 0;
            this.colDamjlagaName.Width = 200;
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Бүлэг";
            this.colGroupName.FieldName = "GroupName";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.OptionsColumn.AllowEdit = false;
            this.colGroupName.Visible = true;
            this.colGroupName.VisibleIndex = 1;
            this.colGroupName.Width = 150;
            // 
            // colTseh
            // 
            this.colTseh.Caption = "Цех";
            this.colTseh.FieldName = "tseh";
            this.colTseh.Name = "colTseh";
            this.colTseh.OptionsColumn.AllowEdit = false;
            this.colTseh.Visible = true;
            this.colTseh.VisibleIndex = 2;
            this.colTseh.Width = 150;
            // 
            // colOrder
            // 
            this.colOrder.Caption = "Эрэмбэ";
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            this.colOrder.OptionsColumn.AllowEdit = false;
            this.colOrder.Visible = true;
            this.colOrder.VisibleIndex = 3;
            this.colOrder.Width = 60;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btNewRow);
            this.panel1.Controls.Add(this.btEditRow);
            this.panel1.Controls.Add(this.btDeleteRow);
            this.panel1.Controls.Add(this.btChoose);
            this.panel1.Controls.Add(this.btCancel);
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
            // btDeleteRow
            // 
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(207, 8);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(94, 25);
            this.btDeleteRow.TabIndex = 2;
            this.btDeleteRow.Text = "Устгах";
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // btChoose
            // 
            this.btChoose.Image = ((System.Drawing.Image)(resources.GetObject("btChoose.Image")));
            this.btChoose.Location = new System.Drawing.Point(430, 8);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(94, 25);
            this.btChoose.TabIndex = 3;
            this.btChoose.Text = "Сонгох";
            this.btChoose.Visible = false;
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(530, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(94, 25);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Буцах";
            this.btCancel.Visible = false;
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(624, 401);
            this.Controls.Add(this.gcDamjlagaInfo);
            this.Controls.Add(this.panel1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Дамжлагууд";
            this.Load += new System.EventHandler(this.PMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlagaInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlagaInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcDamjlagaInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDamjlagaInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colDamjlagaName;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colTseh;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
        private DevExpress.XtraEditors.SimpleButton btDeleteRow;
        private DevExpress.XtraEditors.SimpleButton btChoose;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
